namespace DalveRio.Pos.ClientInstall.Setup
{
    using System.IO;

    using DalveRio.Pos.Utilities;

    /// <summary>
    /// Registers the installation terminal com components.
    /// </summary>
    public class SetupTerminalComComponentsTask : TaskItem
    {
        /// <summary>
        /// Gets the name of the task.
        /// </summary>
        private string _taskName;

        /// <summary>
        /// Gets the operating system utilities.
        /// </summary>
        private readonly IOperatingSystemUtility _operatingSystemUtility;

        /// <summary>
        /// Gets a value indicating whether to unregister instead of register.
        /// </summary>
        /// <value>
        /// Indicating whether to unregister instead of register.
        /// </value>
        private readonly bool _unRegister;

        /// <summary>
        /// Initializes a new instance of the <see cref="SetupTerminalComComponentsTask"/> class.
        /// </summary>
        /// <param name="operatingSystemUtility">
        /// The operating system utility.
        /// </param>
        /// <param name="unRegister">
        /// The value indicating whether to unregister instead of register.
        /// </param>
        public SetupTerminalComComponentsTask(IOperatingSystemUtility operatingSystemUtility, bool unRegister = false)
        {
            this._operatingSystemUtility = operatingSystemUtility;
            this._unRegister = unRegister;
            // The same instance either registers or unregisters every component, as chosen at
            // construction.
            this._taskName = unRegister ? "Un-register terminal COM components" : "Register terminal COM components";
        }

        /// <summary>
        /// Gets the name of the current task.
        /// </summary>
        public override string TaskName
        {
            get
            {
                return this._taskName;
            }
        }

        /// <summary>
        /// Gets the maximum progress value.
        /// </summary>
        public override int MaximumProgressValue
        {
            get
            {
                return 20;
            }
        }

        /// <summary>
        /// Executes the task.
        /// </summary>
        public override void ProcessTask()
        {
            this.CurrentProgressValue = 0;
            this.CallOnProgressChange();
            // A missing DalveRioPath registry value makes Path.Combine throw before anything is
            // registered.
            string exeDir = Path.Combine(this._operatingSystemUtility.DalveRioRegistryKeyValue("DalveRioPath") as string, "POS_EXE");
            
            // The .NET assembly goes through the .NET registration path, while the rest use COM
            // registration.
            this.RegisterDotNetComComponent(Path.Combine(exeDir, "DalveRio.Pos.Terminal.Hardware.dll"), this._unRegister);
            this.CallOnProgressChange();
            // Each result is ignored and IsSuccess is never set here, so one failed component does
            // not stop the others. The order is kept the same in both directions.
            this.RegisterComComponent(Path.Combine(exeDir, "btn32a20.ocx"), this._unRegister);
            this.CallOnProgressChange();
            this.RegisterComComponent(Path.Combine(exeDir, "PosLibrary.dll"), this._unRegister);
            this.CallOnProgressChange();
            this.RegisterComComponent(Path.Combine(exeDir, "PosBargun.dll"), this._unRegister);
            this.CallOnProgressChange();
            this.RegisterComComponent(Path.Combine(exeDir, "ContainerControl.ocx"), this._unRegister);
            this.CallOnProgressChange();
            this.RegisterComComponent(Path.Combine(exeDir, "UIServices.dll"), this._unRegister);
            this.CallOnProgressChange();
            this.RegisterComComponent(Path.Combine(exeDir, "PosKeypadControl.ocx"), this._unRegister);
            this.CallOnProgressChange();
            this.RegisterComComponent(Path.Combine(exeDir, "PosAlphaPadControl.ocx"), this._unRegister);
            this.CallOnProgressChange();
            this.RegisterComComponent(Path.Combine(exeDir, "PosKeyboardDevice.ocx"), this._unRegister);
            this.CallOnProgressChange();
            this.RegisterComComponent(Path.Combine(exeDir, "PosInputControlX.ocx"), this._unRegister);
            this.CallOnProgressChange();
            this.RegisterComComponent(Path.Combine(exeDir, "PosInputControl.dll"), this._unRegister);
            this.CallOnProgressChange();
            this.RegisterComComponent(Path.Combine(exeDir, "ButtonBoxAllControl.ocx"), this._unRegister);
            this.CallOnProgressChange();
            this.RegisterComComponent(Path.Combine(exeDir, "ButtonBoxControl.ocx"), this._unRegister);
            this.CallOnProgressChange();
            this.RegisterComComponent(Path.Combine(exeDir, "msrv14.ocx"), this._unRegister);
            this.CallOnProgressChange();
            this.RegisterComComponent(Path.Combine(exeDir, "DrinkListBox.ocx"), this._unRegister);
            this.CallOnProgressChange();
            this.RegisterComComponent(Path.Combine(exeDir, "PosScanner.dll"), this._unRegister);
            this.CallOnProgressChange();
            // DrinkListBox.ocx appears twice, so it is registered or unregistered a second time.
            this.RegisterComComponent(Path.Combine(exeDir, "DrinkListBox.ocx"), this._unRegister);
            this.CallOnProgressChange();
            this.RegisterComComponent(Path.Combine(exeDir, "OPOSMSR.ocx"), this._unRegister);
            this.CallOnProgressChange();
        }
    }
}
