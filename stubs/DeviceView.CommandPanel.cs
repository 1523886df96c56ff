// Stand-in for the host framework's DeviceView.CommandPanel library: only what the plug-in calls,
// and the few calls by which a host drives a panel.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Drawing;
using ArchitectureLayer.Architecture;
using DeviceView.CommandPanel.Commands.Generic;
using DeviceView.CommandPanel.Commands.Generic.InterfaceComponent;
using GUILibraryInterfaces.BaseClassContainer;
using GUILibraryInterfaces.Picture;
using ParametersManager.Valorizations.Attributes;

namespace DeviceView.CommandPanel.Commands.Generic
{
    /// <summary>
    /// The common base of the panel's commands.
    /// </summary>
    public abstract class CommandBase
    {
        protected IKernel kernel;
        private readonly String commandId;

        protected CommandBase(String commandId, IKernel kernel)
        {
            this.commandId = commandId;
            this.kernel = kernel;
        }

        public String CommandId
        {
            get { return commandId; }
        }

        /// <summary>
        /// Called each time the panel is about to be displayed.
        /// </summary>
        public virtual void CommandPanelIsGoingToBeDisplayed()
        {
        }
    }
}

namespace DeviceView.CommandPanel.Commands.Generic.InterfaceComponent
{
    public enum CommandRequestStateEnum
    {
        ENoAction,
        EDisableCommand,
        EEnableCommand,
        ETemporarilyDisableCommand
    }

    /// <summary>
    /// The field that shows a value command, within the limits that the host sets on it.
    /// </summary>
    public class ValueInterfaceComponent
    {
        private Single minimumValue;
        private Single maximumValue;

        public void SetLimits(Single minimumValue, Single maximumValue)
        {
            this.minimumValue = minimumValue;
            this.maximumValue = maximumValue;
        }

        public Single GetMinimumValue()
        {
            return minimumValue;
        }

        public Single GetMaximumValue()
        {
            return maximumValue;
        }
    }
}

namespace DeviceView.CommandPanel.Commands.Stie.SingleReport
{
    /// <summary>
    /// A command that reports one state, as a light in its title.
    /// </summary>
    public class SingleReportCommandStie : CommandBase, ITitlePicture
    {
        public SingleReportCommandStie(String commandId, IKernel kernel)
            : base(commandId, kernel)
        {
        }

        public Boolean TitlePictureVisible { get; protected set; }
        public Image TitlePictureCommandDisabled { get; protected set; }
        public Image TitlePictureUnknownState { get; protected set; }
        public Boolean UseTitlePictureUpdate { get; protected set; }
        /// <summary>
        /// The pictures shown for each state of the title picture attribute.
        /// </summary>
        public Dictionary<String, Image> TitlePictures { get; protected set; }
        public IAttribute TitlePictureAttribute { get; protected set; }
    }
}

namespace DeviceView.CommandPanel.Commands.Stie.ForwardReverse
{
    /// <summary>
    /// A command with two states: the first is forward, the second reverse.
    /// </summary>
    public class ForwardReverseCommandStie : CommandBase
    {
        private Int32 commandRequestState;

        public ForwardReverseCommandStie(String commandId, IKernel kernel)
            : base(commandId, kernel)
        {
            FirstStateInternalEnabled = true;
            SecondStateInternalEnabled = true;
            FirstStateEnabledInterface = true;
            SecondStateEnabledInterface = true;
        }

        public Boolean UseCommandRequest { get; set; }

        /// <summary>
        /// A CommandRequestStateEnum value; each one set is handed to OnCommandRequestStateChanged.
        /// </summary>
        public Int32 CommandRequestState
        {
            get { return commandRequestState; }
            set
            {
                commandRequestState = value;
                OnCommandRequestStateChanged(this, value);
            }
        }

        protected Boolean FirstStateInternalEnabled { get; set; }
        protected Boolean SecondStateInternalEnabled { get; set; }

        public Boolean FirstStateEnabled
        {
            get { return FirstStateInternalEnabled; }
        }
        public Boolean SecondStateEnabled
        {
            get { return SecondStateInternalEnabled; }
        }

        /// <summary>
        /// Which states are active, and what the interface shows of each.
        /// </summary>
        public Boolean FirstStateActive { get; private set; }
        public Boolean SecondStateActive { get; private set; }
        public Boolean FirstStateEnabledInterface { get; private set; }
        public Boolean SecondStateEnabledInterface { get; private set; }

        protected virtual void OnCommandRequestStateChanged(Object sender, Int32 requestState)
        {
        }

        protected void SetPreviousStates()
        {
        }

        protected void ActivateFirstState(Object sender, Boolean active)
        {
            FirstStateActive = active;
        }

        protected void ActivateSecondState(Object sender, Boolean active)
        {
            SecondStateActive = active;
        }

        protected void UpdateFirstStateEnabledInterface(Object sender, Boolean enabled)
        {
            FirstStateEnabledInterface = enabled;
        }

        protected void UpdateSecondStateEnabledInterface(Object sender, Boolean enabled)
        {
            SecondStateEnabledInterface = enabled;
        }
    }
}

namespace DeviceView.CommandPanel.Commands.Stie.Value
{
    /// <summary>
    /// A command that holds an unsigned short raw value and shows it as text.
    /// </summary>
    public abstract class ValueCommandUnsignedShortIntegerStie : CommandBase
    {
        private readonly ValueInterfaceComponent valueCommandInterfaceComponent = new ValueInterfaceComponent();
        private UInt16 value;

        protected ValueCommandUnsignedShortIntegerStie(String commandId, IKernel kernel)
            : base(commandId, kernel)
        {
        }

        public Boolean AutoUpdateDisplayedValueFromValue { get; protected set; }
        public Boolean AutoUpdateValueFromDisplayedValue { get; protected set; }
        public UInt16 ValueMinimumStep { get; protected set; }
        public UInt16 ValueMaximumStep { get; protected set; }

        public ValueInterfaceComponent ValueCommandInterfaceComponent
        {
            get { return valueCommandInterfaceComponent; }
        }

        public String DisplayedValue { get; private set; }

        /// <summary>
        /// The raw value; a new one is shown through GetStringValueFromValue.
        /// </summary>
        public UInt16 Value
        {
            get { return value; }
            set
            {
                this.value = value;
                if (AutoUpdateDisplayedValueFromValue)
                {
                    DisplayedValue = GetStringValueFromValue(value);
                }
            }
        }

        /// <summary>
        /// Text that a user types; it becomes the raw value when it is valid.
        /// </summary>
        /// <returns>False when the text is rejected and the raw value stays.</returns>
        public Boolean TypeDisplayedValue(String textValue)
        {
            DisplayedValue = textValue;
            Boolean accepted = AutoUpdateValueFromDisplayedValue && StringValueIsValid(textValue);
            if (accepted)
            {
                Value = GetValueFromStringValue(textValue);
            }
            return accepted;
        }

        protected abstract Boolean StringValueIsValid(String textValue);
        protected abstract UInt16 GetValueFromStringValue(String textValue);
        protected abstract String GetStringValueFromValue(UInt16 value);
    }
}

namespace DeviceView.CommandPanel.Commands.Stie.RunStop
{
    public class RunStopCommandStie : CommandBase
    {
        public RunStopCommandStie(String commandId, IKernel kernel)
            : base(commandId, kernel)
        {
        }
    }
}

namespace DeviceView.CommandPanel.Commands.Stie.Reset
{
    public class ResetCommandStie : CommandBase
    {
        public ResetCommandStie(String commandId, IKernel kernel)
            : base(commandId, kernel)
        {
        }
    }
}

namespace DeviceView.CommandPanel.Commands.Stie.ActivateCommandPanel
{
    public class ActivateCommandPanelCommandStie : CommandBase
    {
        public ActivateCommandPanelCommandStie(String commandId, IKernel kernel)
            : base(commandId, kernel)
        {
        }
    }
}

namespace DeviceView.CommandPanel.Panels.Stie
{
    /// <summary>
    /// The base of the command panels: it holds the kernel and the registered commands.
    /// </summary>
    public abstract class CommandPanelStieBase : ContainerBase
    {
        protected IKernel kernel;
        private readonly List<CommandBase> commands = new List<CommandBase>();

        /// <summary>
        /// The registered commands, in the order they were registered.
        /// </summary>
        public ReadOnlyCollection<CommandBase> Commands
        {
            get { return commands.AsReadOnly(); }
        }

        /// <summary>
        /// The host hands the panel its kernel, and the panel registers its commands.
        /// </summary>
        public void Initialize(IKernel kernel)
        {
            this.kernel = kernel;
            RegisterCommands();
        }

        /// <summary>
        /// The host is about to display the panel.
        /// </summary>
        public void Display()
        {
            foreach (CommandBase command in commands)
            {
                command.CommandPanelIsGoingToBeDisplayed();
            }
        }

        protected abstract void RegisterCommands();

        protected void RegisterCommand(CommandBase command)
        {
            commands.Add(command);
        }
    }
}
