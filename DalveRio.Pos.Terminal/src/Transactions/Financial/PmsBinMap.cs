/*
 * Turns an order's financial totals into numbered PMS posting bins and writes one PMS log record
 * for each eligible tender split and each flagged posting system. BinInit parses the bin map INI,
 * read from the Windows directory or from supplied text, into per-section PROFIT_MAP entries in
 * the static Mappings dictionary. It also records whether full profit-center maps or fixed default
 * offsets apply. ProcessOrder splits the order with FinancialMatrix.Calculate, fills a
 * PMS_LOG_DATA2 record per split and calls FillPMSBins, which asks PMSBinMap for each amount's bin
 * and Validate for its array index. All state is static and shared, so BinInit must finish once
 * before any lookup, and each later BinInit call replaces the whole map.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DalveRio.Pos.Terminal.Configuration;
using DalveRio.Pos.Terminal.Transactions;
using DalveRio.Pos.Utilities;
using DalveRio.Pos.Utilities.Configuration;
using DalveRio.Pos.Utilities.EjLogging;

namespace DalveRio.Pos.Terminal.Transactions.Financial
{	//Returns values to turn into PMS PROFIT_B and PMS PROFIT_C 
	/// <summary>
	/// Holds no instance state; the single Instance only exposes the instance methods, which all
	/// read the same static Mappings and eInitState.
	/// </summary>
	public class PmsBinMap
	{
		private static readonly log4net.ILog _log = log4net.LogManager.GetLogger(typeof(PmsBinMap));


		/// <summary>
		/// Created eagerly; the static constructor has already tried BinInit with no discount flag
		/// and the default file path by the time Instance is read.
		/// </summary>
		private static PmsBinMap _instance = new PmsBinMap();

		public static PmsBinMap Instance
		{
			get { return _instance; }
		}

		#region private attributes

		/// <summary>
		/// Section and key read from the Pos2Pms INI by InitAdditionalItemizers; the value must
		/// equal "yes", compared case-insensitively, to turn the setting on.
		/// </summary>
		private const string FIDELIO_SPECIFIC_SECTION_NAME = "FIDELIO Interface Specifics";
		private const string FIDELIO_USE_ADDITIONAL_ITEMIZERS = "Use_Additional_itemizers";

		/// <summary>
		/// Upper bound for bin numbers and categories in MapBinVals; because both are bytes, only
		/// the lower bound of 1 can actually reject a value.
		/// </summary>
		private const int NUM_LIMIT = 255;
		/// <summary>
		/// Profit center ids read from a map's ProfitCenter key are kept only when they fall
		/// between 1 and 9999.
		/// </summary>
		private const int PROFIT_LIMIT = 9999;
		/// <summary>
		/// Set from BinInit's argument, or false when that is null, then overridden by the
		/// net_sales key of a Fidelio section if the file has one.
		/// </summary>
		private static bool bDiscountFlag;
		private static bool gbUseAddItemizer = false;
		/// <summary>
		/// Profit-center maps keyed by the digits of each "MapN" section name, so [Map3] is stored
		/// under 3; key 1 also serves as the fallback map in PMSBinMap and eTaxPMSBinMap.
		/// </summary>
		private static Dictionary<byte, PROFIT_MAP> Mappings = new Dictionary<byte, PROFIT_MAP>();

		/// <summary>
		/// eDefault selects fixed offset mappings and eFull means at least one non-Map1 section
		/// supplied a valid profit center id; eNone means no BinInit call has finished without an
		/// exception.
		/// </summary>
		enum PmsInitState
		{
			eNone = 0,
			eDefault = 1,
			eFull = 2,
		};
		/// <summary>
		/// Written only at the end of a BinInit call that did not throw, so a failed reload keeps
		/// the previous state even though Mappings may already be cleared or partly rebuilt.
		/// </summary>
		private static PmsInitState eInitState = PmsInitState.eNone;
		/// <summary>
		/// Both tables hold 38 names: twelve each in the S, D and T groups, then SC and TP;
		/// szField2 writes the tenth to twelfth name of each group as a, b and c.
		/// </summary>
		private static string[] szField = { "S1", "S2", "S3", "S4", "S5", "S6", "S7", "S8", "S9", "S10", "S11", "S12", "D1", "D2", "D3", "D4","D5", "D6", "D7", "D8", "D9", "D10", "D11", "D12",
					"T1", "T2", "T3", "T4", "T5", "T6", "T7", "T8", "T9", "T10", "T11", "T12","SC","TP"};
		private static string[] szField2 = { "S1", "S2", "S3", "S4", "S5", "S6", "S7", "S8", "S9", "Sa", "Sb", "Sc",
					"D1", "D2", "D3", "D4","D5", "D6", "D7", "D8", "D9", "Da", "Db", "Dc",
					"T1", "T2", "T3", "T4", "T5", "T6", "T7", "T8", "T9", "Ta", "Tb", "Tc","SC","TP"};
		private const FIDELIO_FIELDS DEFAULT_FIELD = FIDELIO_FIELDS.eS1;
		/// <summary>
		/// Highest bin number Validate accepts; bins 1 to 39 map to array indexes 0 to 38.
		/// </summary>
		private const int Max_Bins_New = 39;
		/// <summary>
		/// Number of leading bins that ProcessOrder writes into its failure log line.
		/// </summary>
		private const int Max_Bins_Old = 25; 

		#endregion

        #region Constructors

		/// <summary>
		/// Static field initializers run in textual order before this body, so Mappings and the
		/// other statics already exist when BinInit runs here. A caught failure leaves eInitState
		/// at eNone, and PMSBinMap then throws until a later BinInit call succeeds.
		/// </summary>
		static PmsBinMap()
		{
			// Without a readable map file the type still initialises; BinInit is then called
			// with the map text.
			try
			{
				BinInit(default(bool?));
			}
			catch (Exception ex)
			{
				_log.Error("PmsBinMap: the bin map file could not be loaded.", ex);
			}
		}

		#endregion

		#region Public Methods

		/// <summary>
		/// Reads the additional-itemizers switch into gbUseAddItemizer; any exception from the
		/// parser is logged and treated as off, so it never stops BinInit.
		/// </summary>
		static bool InitAdditionalItemizers()
		{
			try
			{
				string ss = new Pos2PmsIniFileParser().GetValue(FIDELIO_SPECIFIC_SECTION_NAME, FIDELIO_USE_ADDITIONAL_ITEMIZERS);
				gbUseAddItemizer = string.Compare(ss, "yes", true) == 0;
			}
			catch (Exception ex)
			{
				_log.Error("Exception in InitAdditionalItemizers", ex);
				gbUseAddItemizer = false;
			}
			return gbUseAddItemizer;
		}
		static void FidelioParse(Dictionary<string,string> szKeyVal)
		{
		}

		/// <summary>
		/// Parses one BIN line, a space-separated list of type:category pairs such as "1:12 3:4",
		/// into aMap for bin iBin. Returns true once any pair passes the range check, even a pair
		/// whose type is then skipped by the default case.
		/// </summary>
		static bool MapBinVals(byte iBin, string values, PROFIT_MAP aMap)
		{
			bool bRet = false;
  
			if (iBin < 1 || iBin > NUM_LIMIT)
				return bRet;

			List<string> pairs = new List<string>();

			// The split is on single spaces, so tokens without a colon, including the empty ones
			// left by doubled spaces, are dropped here.
			foreach (string pair in values.Split(' '))
			{
				if (pair.Contains(":")) pairs.Add(pair);
			}

			foreach (string pair in pairs)
			{
				// The first field is the FinancialTypes value and the second is the category;
				// fields after a second colon are ignored, and a pair with nothing after the
				// colon, such as "1:", fails the parse below.
				string[] cols = pair.Split(':');

				byte b1;
				byte b2;

				// A non-numeric or out-of-byte-range field stops the whole line: pairs already
				// applied stay in aMap, later pairs are never read, and the result reflects only
				// the earlier pairs.
				if (!byte.TryParse(cols[0], out b2) || !byte.TryParse(cols[1], out b1))
				{
				_log.Warn(string.Format("Invalid PMS mapping pair: bin {0} pair {1}", iBin, pair));
				return bRet;
				}
				FinancialTypes mInd = (FinancialTypes)b2;
				// The sbyte cast turns type values of 128 and above negative, so they fail the
				// lower bound; category 0 is rejected because 0 marks an empty ALLOC slot here and
				// in ExtractIds.
				if ((sbyte)mInd >= 1 && (sbyte)mInd < (sbyte)FinancialTypes.eMAX && b1 > 0 && b1 <= NUM_LIMIT)
				{
					List<ALLOC> pAlloc = null;
					bRet = true;
					switch(mInd)
					{
						case FinancialTypes.Revenue:
							pAlloc = aMap.Revenues;
							break;
						case FinancialTypes.Discount:
							pAlloc = aMap.Discounts;
							break;
						case FinancialTypes.Tax:
							pAlloc = aMap.Taxes;
							break;
						case FinancialTypes.Gratuity:
							pAlloc = aMap.Gratuities;
							break;
						case FinancialTypes.ServiceCharge:
							pAlloc = aMap.ServiceGrats;
							break;
						case FinancialTypes.Tip:
							// Tip and Round hold a single bin each, so a later pair of the same
							// type on any BIN line of this section overwrites the earlier one.
							aMap.Tip.iCat = b1;
							aMap.Tip.iBin = iBin;
							continue;
						case FinancialTypes.Round:
							aMap.Round.iCat = b1;
							aMap.Round.iBin = iBin;
							continue;
						case FinancialTypes.DiscountID:
							pAlloc = aMap.DiscountID;
							break;
						case FinancialTypes.RevenueTI:
							pAlloc = aMap.RevenueTI;
							break;
						case FinancialTypes.DiscountTI:
							pAlloc = aMap.DiscountTI;
							break;
						case FinancialTypes.RevenueTaxTI:
							pAlloc = aMap.RevTaxesTI;
							// Any of the four extended tax types marks the map as using extended
							// taxes; eTaxPMSBinMap reads this flag to choose between plain and
							// extended tax posting in FillPMSBins.
							aMap.eTax_superceeded = true;
							break;
						case FinancialTypes.RevenueTax:
							pAlloc = aMap.RevTaxes;
							aMap.eTax_superceeded = true;
							break;
						case FinancialTypes.GratuityTax:
							pAlloc = aMap.GratuityTaxes;
							aMap.eTax_superceeded = true;
							break;
						case FinancialTypes.ServiceChargeTax:
							pAlloc = aMap.ServiceTaxes;
							aMap.eTax_superceeded = true;
							break;
						default:
							continue;

					}
					// The first entry with category 0, if there is one, is filled in place; the
					// append below runs in every case, so the pair is also added as a new entry at
					// the end.
					foreach (ALLOC alloc in pAlloc)
					{
						if (alloc.iCat == 0)
						{
							alloc.iCat = b1;
							alloc.iBin = iBin;
							break;
						}
					}
					ALLOC alloc1 = new ALLOC();
					alloc1.iCat = b1;
					alloc1.iBin = iBin;
					pAlloc.Add(alloc1);
				}
			}
			return bRet;
		}

		/// <summary>
		/// Builds a space-separated list, ending in a space, of the categories in pAlloc that post
		/// to iBin; entries with category 0 are skipped, and an empty string means there are none.
		/// </summary>
		static string ExtractIds(byte iBin,List<ALLOC> pAlloc)
		{
			StringBuilder sb = new StringBuilder();
			foreach (ALLOC alloc in pAlloc)
			{
				if (alloc.iCat != 0 && alloc.iBin == iBin)
				{
					sb.Append(string.Format("{0} ", alloc.iCat));
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Scans bin numbers from 0 up to, but not including, FinancialTypes.eSizeofFinancialArray
		/// and writes one info line for each bin that aMap posts to. DiscountID, RevenueTI and
		/// DiscountTI entries are not included.
		/// </summary>
		static void LogMapping(PROFIT_MAP aMap)
		{
			if (aMap.eTax_superceeded)
			{
				_log.Info("Supporting extended taxes");
			}
			for (byte i = 0;i < (byte)FinancialTypes.eSizeofFinancialArray;i++ )
			{
				StringBuilder sb = new StringBuilder();
				string values;

				if ((values = ExtractIds(i,aMap.Revenues)).Length > 0)
				{
					sb.AppendLine(string.Format("Sales: {0}", values));
				}
				if ((values = ExtractIds(i,aMap.Discounts)).Length > 0)
				{
					sb.AppendLine(string.Format("Discount: {0}", values));
				}
				if ((values = ExtractIds(i,aMap.Taxes)).Length > 0)
				{
					sb.AppendLine(string.Format("Tax: {0}", values));
				}
				if ((values = ExtractIds(i,aMap.Gratuities)).Length > 0)
				{
					sb.AppendLine(string.Format("Gratuity: {0}", values));
				}
				if ((values = ExtractIds(i,aMap.ServiceGrats)).Length > 0)
				{
					sb.AppendLine(string.Format("Service: {0}", values));
				}
				if (aMap.Tip.iBin == i)
				{
					sb.AppendLine("Tip, ");
				}
				if (aMap.Round.iBin == i)
				{
					sb.AppendLine("Round, ");
				}
				if ((values = ExtractIds(i,aMap.RevTaxesTI)).Length > 0)
				{
					sb.AppendLine(string.Format("RevTaxTi: {0}", values));
				}
				if ((values = ExtractIds(i,aMap.RevTaxes)).Length > 0)
				{
					sb.AppendLine(string.Format("RevTax: {0}", values));
				}
				if ((values = ExtractIds(i,aMap.GratuityTaxes)).Length > 0)
				{
					sb.AppendLine(string.Format("GratTax: {0}", values));
				}
				if ((values = ExtractIds(i,aMap.ServiceTaxes)).Length > 0)
				{
					sb.AppendLine(string.Format("ServiceTax: {0}", values));
				}
				if (sb.Length > 0)
				{
					_log.InfoFormat(string.Format("Bin {0} <--\n {1}", i, sb));
				}
			}
                        
		}

		/// <summary>
		/// Initialize the financial/PMS bin map
		/// </summary>
		/// <param name="pbDiscountFlag">Discount break-out flag; false when not given</param>
		/// <param name="pmsBinFileContent">The full text the bin map</param>
		/// <returns>1 for default mappings, 2 for profit center mappings</returns>
		public static int BinInit(bool? pbDiscountFlag,String pmsBinFileContent=null)
		{
			// Starts as eDefault and is raised to eFull only when a valid profit center id is
			// read, so a file with only Map1, or without usable ProfitCenter values, leaves the
			// default offsets in force.
			PmsInitState ePmsState = PmsInitState.eDefault; //success status//PMS_INIT_STATE
			bDiscountFlag = pbDiscountFlag ?? false;
			try
			{
			InitAdditionalItemizers();

			PmsBinMapIniFileParser iniParser = new PmsBinMapIniFileParser();
			// With no text given, the map is read from PmsBinMap.ini in the Windows directory; any
			// exception from loading propagates out of BinInit before Mappings is cleared.
			if (pmsBinFileContent == null)
			{
				iniParser.Load(System.IO.Path.Combine(OperatingSystemUtility.WindowsDirectory, "PmsBinMap.ini"));
			}
			else
			{
				iniParser.LoadFileContent(pmsBinFileContent);
			}

			// Mappings is cleared on every call and rebuilt from the Map sections.
			Mappings.Clear();
				List<string> lSections = iniParser.GetSections();
				// A file with no sections leaves Mappings empty and the default offsets in force.
				if (lSections.Count> 0)
				{
					foreach (string sectionName in lSections)
					{
						if (string.Compare(sectionName, "Financials", true) == 0)
							continue;
						if (string.Compare(sectionName, "Fidelio", true) == 0)
						{
							string ss = iniParser.GetValue(sectionName, "net_sales");
							// Any net_sales value other than "yes", compared case-insensitively,
							// turns discount break-out on and overrides the argument.
							bDiscountFlag = string.Compare(ss,"yes",true) != 0;
							if (bDiscountFlag)
							{
								_log.Info("Break out Fidelio discounts");
							}
							else
							{
								_log.Info("Using Fidelio 'net sales'");
							}							
							continue;
						}
						Dictionary<string, string> vals = iniParser.GetSection(sectionName);
						if (vals == null || vals.Count == 0)
						{
							continue;
						}
						if (string.Compare(sectionName, "FidelioPLogMap", true) == 0)
						{
							_log.Info("Fidelio 'bin mapping' configuration" );
							FidelioParse(vals);
							continue;
						}

						// Only sections whose names begin with "Map" build profit-center maps; any
						// other remaining section is ignored.
						if (!sectionName.StartsWith("Map", StringComparison.OrdinalIgnoreCase))
						{
							continue;
						}//sectionName

						// The key is made from every digit in the section name, so [Map12] gives
						// 12. A name with no digits, or a number above 255, throws, and two names
						// with the same number, such as Map1 and Map01, make Add throw; in each
						// case BinInit ends with the exception.
						byte iProfitCenter = byte.Parse(new string(sectionName.Where(char.IsDigit).ToArray()));
						bool bFlag = false;
						PROFIT_MAP myMap = new PROFIT_MAP();
						// The map is registered before its BIN lines are parsed, so a section with
						// no valid pairs still occupies its key.
						Mappings.Add(iProfitCenter, myMap);

						_log.Info(string.Format("[{0}] configuration", sectionName));
						foreach (KeyValuePair<string, string> kvp in vals)
						{
							byte binNo;
							// Only keys that start with BIN and whose digits fit a byte are
							// mapped, so BIN7 fills bin 7; other keys in the section, such as
							// ProfitCenter, are skipped here.
							if (kvp.Key.StartsWith("BIN", StringComparison.OrdinalIgnoreCase) && byte.TryParse(new string(kvp.Key.Where(char.IsDigit).ToArray()), out binNo))
							{
								bFlag |= MapBinVals(binNo, kvp.Value,myMap);
							}
						}
						// Map1 is never given profit center ids, so it acts only as the fallback
						// in PMSBinMap and eTaxPMSBinMap; a section with no valid pair is not
						// attached to any profit center either.
						if (bFlag && iProfitCenter != 1)
						{
							string profitCenterId = iniParser.GetValue(sectionName, "ProfitCenter");

							if (!string.IsNullOrWhiteSpace(profitCenterId))
							{
								var aTokens = profitCenterId.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
								_log.Info(string.Format("ProfitCenters {0} mapping...",profitCenterId));
								if (aTokens.Length > 0)
								{
									int ips;
									foreach (string sToken in aTokens)
									{
										// Invalid and out-of-range tokens are skipped without a
										// message; for "5 abc 12000 7" the map receives profit
										// centers 5 and 7, and the state becomes eFull.
										if (int.TryParse(sToken, out ips) && ips > 0 && ips <= PROFIT_LIMIT)
										{
											myMap.ProfitCenters.Add(ips);
											ePmsState = PmsInitState.eFull;
										}
									}
									LogMapping(myMap);
								}
								else
								{	//empty profit center could mean all profit centers in that bin map
									ePmsState = PmsInitState.eFull;
									_log.Info("'default' PC mapping...");
									LogMapping(myMap);
								}
							}
						}
					}
				}
				else
				{
					_log.Info("PmsBinMap:  Using 'default' mappings.");

				}
			}
			catch { throw; }
			eInitState = ePmsState;
			return (int)ePmsState;
		}

		/// <summary>
		/// Returns the first map, in Mappings enumeration order, whose profit center list contains
		/// iProfitCenter, or null; Map1 never matches because it gets no profit center ids.
		/// </summary>
		PROFIT_MAP GetProfitCenterMap(int iProfitCenter)
		{
			foreach(KeyValuePair<byte,PROFIT_MAP> map in Mappings)
			{
				if (map.Value.ProfitCenters.Contains(iProfitCenter))
				{
					return map.Value;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the 1-based bin for one amount, or 0 when nothing applies; callers pass the
		/// result through Validate, which sends 0 and out-of-range bins to the error bin.
		/// </summary>
		public int PMSBinMap(FinancialTypes iFin, short iCat,int iProfitCenter)
		{
			if (eInitState == PmsInitState.eNone)
			{
				throw new Exception("PMSBinMap:  Not initialized.");
			}
			// In eFull state only the configured maps are consulted; the fixed offsets in the else
			// branch apply only in eDefault state.
			if (eInitState == PmsInitState.eFull)
			{	//Full configured with PmsBinMap
				PROFIT_MAP myMap = GetProfitCenterMap(iProfitCenter);
				if(myMap == null)
				{
					// With no map claiming the profit center, Map1 is used. If no Map1 section
					// exists, myMap stays null and 0 is returned.
					Mappings.TryGetValue(1, out myMap);
				}
				if (myMap != null)
				{
					List<ALLOC> pAlloc;
					switch (iFin)
					{
						case FinancialTypes.Revenue:
							pAlloc = myMap.Revenues;
							break;
						case FinancialTypes.Discount:
							pAlloc = myMap.Discounts;
							break;
						case FinancialTypes.Tax:
							pAlloc = myMap.Taxes;
							break;
						case FinancialTypes.Gratuity:
							pAlloc = myMap.Gratuities;
							break;
						case FinancialTypes.ServiceCharge:
							pAlloc = myMap.ServiceGrats;
							break;
						case FinancialTypes.Tip:
							// Tip and Round ignore iCat and return the single bin stored for them,
							// which lets FillPMSBins pass category 0.
							return myMap.Tip.iBin;
						case FinancialTypes.Round:
							return myMap.Round.iBin;
						case FinancialTypes.DiscountID:
							pAlloc = myMap.DiscountID;
							break;
						case FinancialTypes.RevenueTI:
							pAlloc = myMap.RevenueTI;
							break;
						case FinancialTypes.DiscountTI:
							pAlloc = myMap.DiscountTI;
							break;
						case FinancialTypes.RevenueTaxTI:
							pAlloc = myMap.RevTaxesTI;
							break;
						case FinancialTypes.RevenueTax:
							pAlloc = myMap.RevTaxes;
							break;
						case FinancialTypes.GratuityTax:
							pAlloc = myMap.GratuityTaxes;
							break;
						case FinancialTypes.ServiceChargeTax:
							pAlloc = myMap.ServiceTaxes;
							break;
						default:
							return 0;
					}
					// A category with no entry in the chosen list falls through to the final
					// return of 0.
					foreach (ALLOC alloc in pAlloc)
					{
						//Return first match
						if (alloc.iCat == iCat) return alloc.iBin;
					}
				}
			}
			else
			{

				// With M standing for OFFSET_SALES.eMAX_SALES: revenue and discount category c
				// post to bin c up to M and to M beyond it. Tax c posts to c + M or the other-tax
				// bin, and gratuity c to eGRAT_BEGIN + c or eGRAT_END. A category of 0 or below
				// passes the test unchanged and ends in the error bin, while Round and the
				// extended types get 0.
				switch (iFin)
				{
					case FinancialTypes.Revenue:
					case FinancialTypes.Discount:
						return iCat <= (short)OFFSET_SALES.eMAX_SALES ? iCat : (byte)OFFSET_SALES.eMAX_SALES;
					case FinancialTypes.Tax:
						return iCat <= (short)OFFSET_SALES.eMAX_SALES ? iCat + (sbyte)OFFSET_SALES.eMAX_SALES : (byte)OFFSET_TAX.eOTHER_TAX;
					case FinancialTypes.Gratuity:
						return iCat <= (short)OFFSET_SALES.eMAX_SALES ? iCat + (int)OFFSET_GRAT.eGRAT_BEGIN : (byte)OFFSET_GRAT.eGRAT_END;
					case FinancialTypes.ServiceCharge:
						return (byte)OFFSET_SPECIAL.eSERVICE_CHARGE;
					case FinancialTypes.Tip:
						return (byte)OFFSET_SPECIAL.eTIP_AMT;
					default:
						return 0;
				}
			}
			return 0;
		}

		/// <summary>
		/// Returns true when plain Tax amounts should be posted and false when the extended
		/// revenue, gratuity and service charge taxes should be posted instead; before any
		/// successful BinInit it returns true.
		/// </summary>
		public bool eTaxPMSBinMap(int iProfitCenter)
		{
			if (eInitState != PmsInitState.eNone)
			{
				PROFIT_MAP myMap = GetProfitCenterMap(iProfitCenter);
				// A map found for the profit center decides only when its first profit center id
				// is 0; in every other case Map1's flag decides.
				if(myMap != null && myMap.ProfitCenters.Count > 0 && myMap.ProfitCenters[0] == 0)
				{
					return !myMap.eTax_superceeded;
				}
				// Default mappings without a Map1 section post plain tax.
				PROFIT_MAP map1;
				return !Mappings.TryGetValue(1, out map1) || !map1.eTax_superceeded;
			}
			return true;
		}



		/// <summary>
		/// Posts every split whose tender is marked for PMS and has an allowed verification code;
		/// data is a single record reused across splits, with each tender field overwritten for
		/// each split.
		/// </summary>
		public void ProcessOrder(PosContext context, Order order,EjMessage ej,bool bRecPrep,IOrderRepository repository,IEjMessenger ejMessenger)
		{
			if (order.Payments.Count == 0)  //The Order Type probably doesn't allow tenders
				return;
			//Validate the tender before subdividing the splits
			if (!order.Payments.Exists(p => p.IsPostToPms && AllowPLogVerifyCode(p.VerificationCodeId,repository)))
				return;

			// Each split carries one tender together with the revenue, tax, gratuity and service
			// charge lists that FillPMSBins reads.
			List<Split> splits=FinancialMatrix.Calculate(order,true);

			string date1;
			// Local time of the posting, used only in the failure log line below.
			date1 = RegistryTimeZoneInformation.FromUniversalTime(context.TimeZoneName, DateTime.UtcNow).ToString("yyyy/MM/dd HH:mm:ss");


			PMS_LOG_DATA2 data = new PMS_LOG_DATA2
			{
				header = "ONQ.PMS.LOG.DATA",
				check_id = order.OrderNumber, // INT16 
				profit_center_id = (short)order.ProfitCenterId, // INT16 
				server_id = order.ServerId, // STR_ID_LEN + 1; 
				refund_flag = (short)(order.IsRefund ? 1 : 0), // INT16 
				meal_period_id =(short)order.MealPeriodId, // INT16 
				check_type_id = (short)order.CheckTypeId, // INT16 
				cover_cnt = order.CoverCount, // INT16 
				table_num = order.Table, // STR_LEN * sizeof(INT16) + 1];  
				open_time = (Int32)DateTimeTool.DateTimeToUnixTime(order.OpenDateTime), // time_t 
				term_id = (short)order.ClosedTerminalId, // INT16 
				cashier_id = order.CashierId, // STR_ID_LEN + 1; 
				close_time = (Int32)DateTimeTool.DateTimeToUnixTime(order.ClosedDateTime), // time_t 
				post_time = (Int32)DateTimeTool.DateTimeToUnixTime(DateTime.Now), // time_t 
				discount_id = (short)(order.Discounts.Count > 0 ? order.Discounts[0].Id : 0), //Only the first discount is posted
			};
			// Reused for every split, but all eight bits are assigned each time, so no flag
			// carries over from an earlier tender.
			BitArray bytes = new BitArray(8);
			for (int isplit = 0; isplit < splits.Count; isplit++)
			{
				Payment Tender = splits[isplit].Tender;
				if (Tender.IsPostToPms && AllowPLogVerifyCode(Tender.VerificationCodeId,repository))
				{
					// split_num follows the position in splits, so skipped splits leave gaps: the
					// third split posts as 3 even when the second was not posted.
					data.split_num = (short)(isplit + 1);
					// A coupon quantity of 0 is posted as 1.
					data.tender_qty = (short)(Tender.CouponQuantity != 0 ? Tender.CouponQuantity : 1);

					data.tender_id = (short)Tender.Id;
					data.tender_local_amt = Tender.PaymentAmount;
					data.tender_change_amt = Tender.ChangeAmount;
					data.tender_breakage_amt = Tender.BreakageAmount;
					data.tender_currency_amt = Tender.CurrencyAmount;
					data.tender_currency_factor = Tender.CurrencyExchangeFactor;
					data.tender_currency_scale = Tender.CurrencyExchangeScale;

						data.settle_type = (byte)(Tender.IsHostCapture ? 1 : 0);
					for (int i = 0; i < 8; i++)
					{
						switch (i)
						{
							case 0:
								bytes[0] = Tender.PmsPostSystem1;
								break;
							case 1:
								bytes[i] = Tender.PmsPostSystem2;
								break;
							case 2:
								bytes[i] = Tender.PmsPostSystem3;
								break;
							case 3:
								bytes[i] = Tender.PmsPostSystem4;
								break;
							case 4:
								bytes[i] = Tender.PmsPostSystem5;
								break;
							case 5:
								bytes[i] = Tender.PmsPostSystem6;
								break;
							case 6:
								bytes[i] = Tender.PmsPostSystem7;
								break;
							default:
								bytes[i] = Tender.PmsPostSystem8;
								break;
						}
					}
					// BitArray.CopyTo packs bit 0 into the lowest bit of the byte, so with systems
					// 1 and 3 flagged the flags byte is 0x05.
					byte[] values = new byte[1];
					bytes.CopyTo(values, 0);
					data.pms_post_flags = values[0];

					data.post_site_id = Tender.PmsSiteId;
					if (!string.IsNullOrWhiteSpace(order.TagData))
					{
						data.tag_data = Tender.ExtraInfo;
					}


					// Reset for each split so account details from an earlier tender never reach a
					// later record.
					data.folio_num = string.Empty;
					data.guest_name = string.Empty;
					data.room_num = string.Empty;
					if (!string.IsNullOrWhiteSpace(Tender.PostingAccount))
						data.folio_num = Tender.PostingAccount;
					if (!string.IsNullOrWhiteSpace(Tender.AccountName))
						data.guest_name = Tender.AccountName;
					// Room numbers stay empty for credit card and campus card tenders.
					if (!string.IsNullOrWhiteSpace(Tender.RoomNumber))
					{
						switch (Tender.PaymentType)
						{
							case TenderClass.CreditCard:
							case TenderClass.CampusCard:
								break;
							default:
								data.room_num = Tender.RoomNumber;
								break;
						}
					}
					// Zeros and refills data.bin_amt in place, so the record sent to each system
					// below carries this split's bins.
					FillPMSBins(order, splits[isplit], data.bin_amt,repository);
					string sHdr = null;
					// Each flagged system, index 0 to 7, is written separately with its index
					// passed to WritePmsLog; a failure for one system does not stop the others.
					for (int ii = 0; ii < 8; ii++)
					{
						if (bytes[ii]) //loop through possible systems
						{
							ej.EmployeeId = (uint)data.cashier_id;
							ej.TerminalId = (ushort)data.term_id;
							ej.Amount = data.tender_local_amt;		//decimal
							ej.VoidId = order.IsRefund ? (byte)order.VoidId : (byte)0;

							if (repository.WritePmsLog(context, data, (uint)ii))
							{
								_log.Info(string.Format("LSR Tender PMS Log: {0} record written Check {1} Term {2} Profit Ctr {3}",
									  ii, data.check_id, data.term_id, data.profit_center_id));
				  

								ej.EventType = (uint)EjEventType.LsrTender;
								ej.Level = EjLogLevel.Payment;
								ej.Message = "LSR Tender";
								ejMessenger.Send(ej);								
							}
							else
							{
								// The bin text for the failure log is built at most once per split
								// and shared by any later failing systems of the same split.
								if (sHdr == null)
								{
									StringBuilder sbBin = new StringBuilder();
									// Only the first 25 bins are shown, each converted by
									// MoneyTools.PenniesToDecimal with the currency divisor and
									// printed 10 wide with two decimals.
									for (int bin = 0; bin < Max_Bins_Old; bin++)
									{
										sbBin.AppendFormat("{0,10:F2}", MoneyTools.PenniesToDecimal(data.bin_amt[bin], context.CurrencyDivisor));
									}
									sHdr = sbBin.ToString();

								}
								ej.Level = EjLogLevel.Warning;
								ej.EventType = (uint)EjEventType.LsrPmsPostError;
								ej.Message = string.Format("System: {0}", ii);
								ejMessenger.Send(ej);
								_log.Warn(string.Format("{11} PMS Post Error System: {0} {1} {2} {3} {4} {5} {6} {7} {8}{9:N2}{10} {12} {13} {14}",
									ii, data.check_id, date1, data.profit_center_id, data.term_id, data.refund_flag, data.check_type_id, data.cover_cnt,
									data.tender_id, MoneyTools.PenniesToDecimal(data.tender_local_amt, context.CurrencyDivisor), sHdr,
								EjEventType.LsrPmsPostError, data.folio_num, data.guest_name, data.room_num));
								_log.Info(string.Format("Account info: {0} {1} {2}", data.folio_num, data.guest_name, data.room_num));
								_log.Info(string.Format("Bin data:  {0}",sHdr));
							}

						}
					}
				}
			}
		}

		/// <summary>
		/// Fills AmtBin with this split's amounts by bin and totals them in iSum; when the total
		/// differs from the tender's payment, the difference goes to the round bin or to the error
		/// bin.
		/// </summary>
		private void FillPMSBins(Order order,Split tender, int[] AmtBin,IOrderRepository repository)
		{
			int profitCenterId = order.ProfitCenterId;
			int iSum = 0;

			// True posts the plain Tax amounts and false posts the extended tax lists instead; the
			// other side is still looked up and added as 0, so it shows only in the debug lines.
			bool eTax = eTaxPMSBinMap(profitCenterId);	// tax class 3 exclusion
			int iBin;
			int iAmt;
			int idx;
			//Zero the bin table - special handling of sales, discounts and taxes
			for (int ix = 0; ix < AmtBin.Length; ix ++ )AmtBin[ix] = 0;

			_log.Info(string.Format("Use standard tax class 3: {0}",eTax));
			foreach (RevenueSummary rev in tender.Revenues)
			{
				short iCode = (short)rev.Id;
				iAmt = rev.Sales;
				iBin = PMSBinMap(FinancialTypes.Revenue, iCode,profitCenterId);
				idx = Validate(iBin, (int)ERROR_BIN.eSALES_BIN);
				if(_log.IsDebugEnabled)_log.Debug(string.Format("Bin {0} : amt {1} type: {2} idx: {3}",iBin, iAmt, FinancialTypes.Revenue, idx));
				// Sales add to their bin and the discount below subtracts from the discount's bin,
				// so a sale of 1000 with a discount of 150 mapped to the same bin leaves 850 there
				// and in iSum.
				AmtBin[idx] += iAmt;
				iSum += iAmt;

				iAmt = rev.Discount;
				iBin = PMSBinMap(FinancialTypes.Discount, iCode,profitCenterId);
				idx = Validate(iBin, (int)ERROR_BIN.eSALES_BIN);
				if(_log.IsDebugEnabled)_log.Debug(string.Format("Bin {0} : amt {1} type: {2} idx: {3}",iBin, iAmt, FinancialTypes.Discount, idx));
				AmtBin[idx] -= iAmt;
				iSum -= iAmt;

			}
			foreach (FinancialBase item in tender.RevenueTaxesTI)
			{
				iAmt = eTax ? 0 : item.Amount;
				iBin = PMSBinMap(FinancialTypes.RevenueTaxTI,(short) item.Id,profitCenterId);
				idx = Validate(iBin, (int)ERROR_BIN.eSALES_BIN);
				if(_log.IsDebugEnabled)_log.Debug(string.Format("Bin {0} : amt {1} type: {2} idx: {3}",iBin, iAmt, FinancialTypes.RevenueTaxTI, idx));
				AmtBin[idx] += iAmt;
				if (!eTax) iSum += iAmt;
			}
			foreach (FinancialBase item in tender.RevenueTaxes)
			{
				iAmt = eTax ? 0: item.Amount;
				iBin = PMSBinMap(FinancialTypes.RevenueTax, (short)item.Id, profitCenterId);
				idx = Validate(iBin, (int)ERROR_BIN.eSALES_BIN);
				if(_log.IsDebugEnabled)_log.Debug(string.Format("Bin {0} : amt {1} type: {2} idx: {3}",iBin, iAmt, FinancialTypes.RevenueTax, idx));
				AmtBin[idx] += iAmt;
				if (!eTax) iSum += iAmt;
			}
			foreach (FinancialBase item in tender.Taxes)
			{
				iAmt = eTax ? item.Amount : 0;
				iBin = PMSBinMap(FinancialTypes.Tax, (short)item.Id, profitCenterId);
				idx = Validate(iBin, (int)ERROR_BIN.eSALES_BIN);
				if(_log.IsDebugEnabled)_log.Debug(string.Format("Bin {0} : amt {1} type: {2} idx: {3}",iBin, iAmt, FinancialTypes.Tax, idx));
				AmtBin[idx] += iAmt;
				if (eTax) iSum += iAmt;
			}
			foreach (GratuityServiceCharge item in tender.Gratuities)
			{
				iAmt = item.Amount;
				iBin = PMSBinMap(FinancialTypes.Gratuity,(short)item.Id, profitCenterId);
				idx = Validate(iBin, (int)ERROR_BIN.eSALES_BIN);
				if(_log.IsDebugEnabled)_log.Debug(string.Format("Bin {0} : amt {1} type: {2} idx: {3}",iBin,iAmt,FinancialTypes.Gratuity ,idx));
				AmtBin[idx] += iAmt;
				iSum += iAmt;
			}
			foreach (FinancialBase item in tender.GratuityTaxes)
			{
				iAmt = eTax ? 0 : item.Amount;
				iBin = PMSBinMap(FinancialTypes.GratuityTax, (short)item.Id, profitCenterId);
				idx = Validate(iBin, (int)ERROR_BIN.eSALES_BIN);
				if(_log.IsDebugEnabled)_log.Debug(string.Format("Bin {0} : amt {1} type: {2} idx: {3}",iBin, iAmt, FinancialTypes.GratuityTax, idx));
				AmtBin[idx] += iAmt;
				if (!eTax) iSum += iAmt;
			}
			foreach (GratuityServiceCharge item in tender.ServiceCharges)
			{
				iAmt = item.Amount;
				iBin = PMSBinMap(FinancialTypes.ServiceCharge, (short)item.Id, profitCenterId);
				idx = Validate(iBin, (int)ERROR_BIN.eSALES_BIN);
				if(_log.IsDebugEnabled)_log.Debug(string.Format("Bin {0} : amt {1} type: {2} idx: {3}",iBin, iAmt, FinancialTypes.ServiceCharge, idx));
				AmtBin[idx] += iAmt;
				iSum += iAmt;
			}
			foreach (FinancialBase item in tender.ServiceChargeTaxes)
			{
				iAmt = eTax ? 0: item.Amount;
				iBin = PMSBinMap(FinancialTypes.ServiceChargeTax, (short)item.Id, profitCenterId);
				idx = Validate(iBin, (int)ERROR_BIN.eSALES_BIN);
				if(_log.IsDebugEnabled)_log.Debug(string.Format("Bin {0} : amt {1} type: {2} idx: {3}",iBin, iAmt, FinancialTypes.ServiceChargeTax, idx));
				AmtBin[idx] += iAmt;
				if (!eTax) iSum += iAmt;
			}
			// The tip is looked up with category 0, which PMSBinMap ignores for Tip; in default
			// state it goes to the fixed tip bin.
			iAmt = tender.Tender.TipAmount;
			iBin = PMSBinMap(FinancialTypes.Tip, 0, profitCenterId);
			idx = Validate(iBin, (int)ERROR_BIN.eSALES_BIN);
			if(_log.IsDebugEnabled)_log.Debug(string.Format("Bin {0} : amt {1} type: {2} idx: {3}",iBin, iAmt, FinancialTypes.Tip, idx));
			AmtBin[idx] += iAmt;
			iSum += iAmt;

			if(_log.IsDebugEnabled)_log.Debug(string.Format("{0} - {1} --> {2} round",tender.Tender.PaymentAmount,iSum,tender.Tender.PaymentAmount - iSum));
			// The test compares against the payment alone, but the posted difference also removes
			// change and breakage: payment 1200 with bins of 1000 and change of 200 posts 0, while
			// payment 1000 with bins of 995 posts 5.
			if (iSum != tender.Tender.PaymentAmount)
			{	//Decimal calculation differences are possible
				if(_log.IsDebugEnabled)_log.Debug(string.Format("OLQ Pay amt {0}, test bin sum {1}",tender.Tender.PaymentAmount, iSum));
				iAmt = (tender.Tender.PaymentAmount - iSum - tender.Tender.ChangeAmount - tender.Tender.BreakageAmount);
				bool useRoundBinForPMS = repository.UseRoundBinForPms;
				if (useRoundBinForPMS)
				{
					// In default state PMSBinMap returns 0 for Round, so Validate sends the amount
					// to the same error bin used by the branch below.
					iBin = PMSBinMap(FinancialTypes.Round, 0, profitCenterId);
					idx = Validate(iBin, (int)ERROR_BIN.eSALES_BIN);
					if (_log.IsDebugEnabled) _log.Debug(string.Format("Bin {0} : amt {1} type: {2} idx: {3}", iBin, iAmt, FinancialTypes.Round, idx));
					AmtBin[idx] += iAmt;
				}
				else
				{
					if(_log.IsDebugEnabled)_log.Debug(string.Format("Adding {0} to default bin 19",iAmt));
					// ERROR_BIN.eSALES_BIN is 1-based like the bins, hence the minus one, which
					// matches the index Validate returns for a rejected bin.
					AmtBin[(int)ERROR_BIN.eSALES_BIN - 1] += iAmt;
				}
			}
		
		}
		//This interface checks for index out of bounds
		static private int Validate(int iBin, int iErrBin)
		{
			// Converts a 1-based bin to an array index: bin 5 gives 4, while 0, negative values
			// and anything above 39 give iErrBin - 1.
			if (iBin > 0 && iBin <= Max_Bins_New)
				return iBin - 1;
			return iErrBin - 1;
		}
		//Validate the tender code with an exception for cash
		private bool AllowPLogVerifyCode(int code, IOrderRepository repository)
		{
			// A code in the repository's allowed set is accepted even when it is on the exclusion
			// list below; a null or empty set skips this check.
			if (repository.OperaTvcAllowed?.Count>0 && repository.OperaTvcAllowed.Contains(code))
			{
				return true;
			}

			// Any other code is accepted unless it is one of the five listed here.
			switch (code)
			{	//Excluded verification codes
				case 129:
				case 139:
				case 190:
				case 191:
				case 192:
					return false;
				default:
					return true;
			}
		}
		#endregion
	}

}
