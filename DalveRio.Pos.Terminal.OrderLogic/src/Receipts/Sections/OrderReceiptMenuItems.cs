/*
 * Writes the itemized body of an order receipt. It starts with the check type name, then writes
 * one row per visible order item followed by that item's special instructions, modifiers and item
 * discounts, and ends with the order-level discounts and a closing blank line. Terminal options
 * are read once and apply to every item. Items in a package get one package header row before
 * their own rows, and tax codes come from one of two configurable lookups.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DalveRio.Pos.Terminal.Transactions.Financial;
using DalveRio.Pos.Utilities;
using Enum = System.Enum;

namespace DalveRio.Pos.Terminal.OrderLogic.Receipts.Sections
{
    public class OrderReceiptMenuItems : OrderReceiptSection
    {
        public OrderReceiptMenuItems(Order order, StringBuilder receipt, Configuration.ITerminalConfigurationProvider configurationProvider, Configuration.ITerminalIntlText intlText, TerminalInstanceAttributes terminalAttributes) 
            : base(order, receipt, configurationProvider, intlText, terminalAttributes)
        {
        }

        public override void Generate()
        {
            int taxId;
            // First throws InvalidOperationException if no configured check type has the order's
            // CheckTypeId, so the section fails before writing any item.
            WriteRcptData(ConfigurationProvider.GetCheckTypes(TerminalAttributes).First(c => c.Id == Order.CheckTypeId).Name, Justification.Center, 0, 1);

            bool showVoidItems = ConfigurationProvider.GetTerminalOption(TerminalAttributes, 36);
            bool bTaxModifierDisplayStyle = ConfigurationProvider.GetTerminalOption(TerminalAttributes, 1198);
            bool bTaxCategoryDisplayStyle = ConfigurationProvider.GetTerminalOption(TerminalAttributes, 1197);
            bool suppressSpecInstructions = ConfigurationProvider.GetTerminalOption(TerminalAttributes, 23);
            bool suppressModifierText = ConfigurationProvider.GetTerminalOption(TerminalAttributes, 1022) || ReceiptTypeId == 1;
            bool displayThirdPartyClaimCodes = ConfigurationProvider.GetTerminalOption(TerminalAttributes, 152) || ConfigurationProvider.GetTerminalOption(TerminalAttributes, 147);
            List<Configuration.MealPeriod> mealPeriods = ConfigurationProvider.GetMealPeriods(TerminalAttributes).ToList();

            OrderPackage package = null;
            foreach (OrderItem orderItem in Order.Items)
            {
                // Voided items print only when terminal option 36 is on. Items flagged
                // HideOnReceipt never print, and neither do their instructions, modifiers or
                // discounts.
                if ((orderItem.IsVoid && !showVoidItems)
                    || orderItem.HideOnReceipt)
                {
                    continue;
                }

                // The prefix is right-aligned in three characters: prefix "A" with quantity 2
                // gives "  A 2", and with no prefix the text is just "2".
                string qtyString = string.IsNullOrEmpty(orderItem.ItemLabelPrefix)
                                    ? $"{orderItem.Quantity}"
                                    : $"{orderItem.ItemLabelPrefix,3} {orderItem.Quantity}";

                // Returns gain a leading "R ", so "2" becomes "R 2".
                if (orderItem.IsReturn)
                    qtyString = $"R {qtyString}";

                string taxCodes = string.Empty;
                // Option 1197 wins over option 1198; with neither on, taxCodes stays empty.
                if (bTaxCategoryDisplayStyle)
                {
                    taxCodes = ConfigurationProvider.GetRevenueCategories(TerminalAttributes).First(rc => rc.Id == orderItem.RevenueCategoryId).PrimaryTaxCode;
                }
                else if (bTaxModifierDisplayStyle)
                {
                    // VAT mode matches the tax by check type and revenue category. Otherwise it
                    // matches by the item's tax group for this check type and takes the lowest
                    // TaxId. Each First throws when nothing matches.
                    if (Order.IsVatMode)
                    {
                        taxId = ConfigurationProvider.GetCheckTypeVatRevenueCategories(TerminalAttributes).First(c => c.CheckTypeId == Order.CheckTypeId && c.RevenueCategoryId == orderItem.RevenueCategoryId).TaxId;
                    }
                    else
                    {
                        int itemTaxGroupId = ConfigurationProvider.GetItemById(TerminalAttributes, orderItem.Id).TaxGroupId;
                        taxId = ConfigurationProvider.CheckTypeTaxGroupTaxes(TerminalAttributes).Where(ct => ct.CheckTypeId == Order.CheckTypeId && ct.TaxGroupId == itemTaxGroupId).OrderBy(t => t.TaxId).First().TaxId;
                    }
                    taxCodes = ConfigurationProvider.Taxes(TerminalAttributes).First(t => t.Id == taxId).ReceiptCode;
                }

                // A voided item shows text 6012 in place of its price.
                string totalPrice = orderItem.IsVoid ? IntlText.GetText(6012, Language) : MoneyTools.ToMoney(orderItem.TotalPrice, TerminalAttributes.CurrencyDivisor);

                if (orderItem.IsInPackage)
                {
                    // package is the last package given a header row and is not reset by items
                    // outside packages. A new header prints when an in-package item's package
                    // differs from it, using that item's tax codes.
                    if (package == null || orderItem.Package != package)
                    {
                        package = orderItem.Package;
                        AddMenuItemRowToReceipt($"{orderItem.Package.Quantity}", orderItem.Package.Name, MoneyTools.ToMoney(orderItem.Package.Total, TerminalAttributes.CurrencyDivisor), taxCodes);
                    }

                    // Package items print without their own price. The final flag is true when
                    // option 550 is on or the package quantity exceeds 1.
                    AddPackageItemRowToReceipt(qtyString, orderItem.ReceiptText, taxCodes, ConfigurationProvider.GetTerminalOption(TerminalAttributes, 550) || orderItem.Package.Quantity > 1);
                }
                else
                    AddMenuItemRowToReceipt(qtyString, orderItem.ReceiptText, totalPrice, taxCodes);

                foreach (OrderSpecialInstruction instruction in orderItem.SpecialInstructions)
                {
                    // Option 23 stops the loop on the first instruction, so no instructions print.
                    if (suppressSpecInstructions)
                    {
                        break;
                    }
                    AddSpecialInstructionRowToReceipt(instruction.Text);
                }

                foreach (OrderItemModifier modifier in orderItem.Modifiers)
                {
                    if (modifier.HideOnReceipt)
                    {
                        continue;
                    }

                    // Modifier rows reuse the parent item's quantity text and tax codes. The
                    // amount passed is unit price times quantity, e.g. 150 × 2 = 300.
                    AddModifierItemRowToReceipt(qtyString, modifier.ReceiptText, (modifier.Price * modifier.Quantity), taxCodes);

                    foreach (OrderSpecialInstruction instruction in modifier.SpecialInstructions)
                    {
                        if (suppressSpecInstructions)
                        {
                            break;
                        }
                        AddSpecialInstructionRowToReceipt(instruction.Text);
                    }
                }

                foreach (Discount discount in orderItem.Discounts)
                {
                    AddDiscountToReceipt(discount);
                }
            }

            // Order-level discounts follow all items, after each item's own discounts.
            foreach (Discount discount in Order.Discounts)
            {
                AddDiscountToReceipt(discount);
            }

            Receipt.AppendLine();
        }
    }
}
