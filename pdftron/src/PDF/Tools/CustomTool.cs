using System.Windows.Input;


namespace pdftron.PDF.Tools
{
    /// <summary>
    /// Template tool: every input override is empty, so while it is active the viewer gets no tool
    /// behaviour from mouse, keys or wheel.
    /// </summary>
    public class CustomTool : Tool
    {
        public CustomTool(PDFViewWPF impl)
            : base(impl)
        {
        }

        public override PDFViewWPF.ToolMode GetType()
        {
            return PDFViewWPF.ToolMode.e_custom;
        }

        /// <summary>
        /// Each handler below is a hook to fill in; leaving one empty means that input is ignored.
        /// </summary>
        public override void OnMouseMove(int x, int y, uint flags)
        {
            // handle mouse movement
        }

        public override void OnLMouseDown(int x, int y, uint flags)
        {
            // handle left mouse button down
        }

        public override void OnLMouseReleased(int x, int y, uint flags)
        {
            // handle left mouse button released
        }

        public override void OnRMouseDown(int x, int y, uint flags)
        {
            // handle right mouse button down.
        }

        public override void OnRMouseReleased(int x, int y, uint flags)
        {
            // handle right mouse button released.
        }

        public override void OnKeyDown(Key c, uint flags)
        {
            // handle key down
        }

        public override void OnKeyUp(Key c, uint flags)
        {
            // handle key up
        }

        public override void OnMouseWheel(int offset, uint flags)
        {
            // handle mouse wheel
        }
    }
}
