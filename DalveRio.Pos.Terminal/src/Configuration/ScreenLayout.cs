/*
 * Places one object on a screen. It records the grid row and column, size, back, fore and border
 * colors, font code, button image and shape, the screen to open next, the label flag, and the
 * object, button and menu ids it shows. The alias lets Type below use ScreenObjectType without
 * clashing with the property name.
 */
using ScreenObjectTypeEnum = DalveRio.Pos.Terminal.Configuration.ScreenObjectType;


namespace DalveRio.Pos.Terminal.Configuration
{
    public class ScreenLayout
    {
        public int BackColor { get; set; }

        public int BorderColor { get; set; }

        public int ButtonImageId { get; set; }

        public int ButtonShapeId { get; set; }

        public short Column { get; set; }


        public int FontCode { get; set; }

        public int ForeColor { get; set; }

        public int Height { get; set; }


        public int NextScreenId { get; set; }


        public int ObjectClass { get; set; }

        public int ObjectId { get; set; }

        public int ObjectTypeId { get; set; }

        public short Row { get; set; }

        public int ScreenId { get; set; }

        public bool DoShowLabel { get; set; }

        public int Width { get; set; } 

        public int ButtonId { get; set; }
        public int MenuId { get; set; }
        /// <summary>
        /// Casts ObjectTypeId straight to ScreenObjectType with no range check, so an id with no
        /// named member still yields that number rather than an error.
        /// </summary>
        public ScreenObjectTypeEnum Type { get { return (ScreenObjectTypeEnum) ObjectTypeId; } }

    }
}
