/*
 * Defines groups as a list-item base with ids, galley id, name and galley-mode and tracking flags,
 * and a full group that adds its item list.
 */
using System.Collections.Generic;
using System.ComponentModel;

namespace DalveRio.Pos.Terminal.Configuration
{
    public class IcdGroupListItem
    {
        #region Properties

        #region Configuration
        [Browsable(false)]
        public int EnterpriseId { get; set; }
        [Browsable(false)]
        public int StoreId { get; set; }
        #endregion Configuration

        public int Id { get; set; }
        public int GalleyId { get; set; }
        
        public bool IsGalleyMode { get; set; }
        
        public string Name { get; set; }
        
        public bool IsTracking { get; set; }

        #endregion Properties
    }

    /// <summary>
    /// Items is not created here, so it stays null until a caller assigns it.
    /// </summary>
    public class IcdGroup : IcdGroupListItem
    {

        #region Properties

        public List<IcdItem> Items { get; set; }

        #endregion Properties
    }
}
