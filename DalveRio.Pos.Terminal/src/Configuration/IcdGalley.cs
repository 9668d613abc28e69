/*
 * Defines galleys as a list-item base and a full galley that adds its groups. The static helpers
 * pack a galley id and a group id into one integer and unpack them again.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace DalveRio.Pos.Terminal.Configuration
{
    public class IcdGalleyListItem
    {
        #region Properties

        #region Configuration
        [Browsable(false)]
        public int EnterpriseId { get; set; }
        [Browsable(false)]
        public int StoreId { get; set; }
        #endregion Configuration

        public int Id { get; set; }
        public string Name { get; set; }

        public byte DisplayFrequency { get; set; }

        public int KitchenPrinterGroupId { get; set; }

        #endregion Properties
    }

    public class IcdGalley : IcdGalleyListItem
    {
        #region Constants

        public const int DefaultGalleyId = 1;
        public const int GalleyOffset = 10000;
        public const int GalleyModeRequestMagicNumber = -1;

        #endregion Constants

        #region Properties

        public List<IcdGroup> Groups { get; set; }

        #endregion Properties

        #region Business Methods

        /// <summary>
        /// Integer division drops the group part, so 30042 / 10000 gives galley 3.
        /// </summary>
        public static int ExtractGalleyId(int galleyOffsetMagicNumber)
        {
            return galleyOffsetMagicNumber/GalleyOffset;
        }

        /// <summary>
        /// The remainder keeps the group part, so 30042 % 10000 gives group 42.
        /// </summary>
        public static int ExtractGroupId(int galleyOffsetMagicNumber)
        {
            return galleyOffsetMagicNumber%GalleyOffset;
        }

        /// <summary>
        /// Galley 3 and group 42 give 3 * 10000 + 42 = 30042; the extract methods get both back
        /// only when the group id is between 0 and 9999.
        /// </summary>
        public static int CreateMagicNumber(int galleyId, int groupId)
        {
            return galleyId*GalleyOffset + groupId;
        }
        #endregion Business Methods
    }
}
