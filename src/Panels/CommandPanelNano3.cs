/*
 * Builds the Nano3 command panel from seven commands: fault, speed frequency, run/stop, state,
 * reset, panel activation and forward/reverse. RegisterCommands creates each one with its id
 * constant and the panel's kernel, then hands them to RegisterCommand through the protected
 * properties. Those properties only return the fields filled in that method, so each of them
 * returns null until RegisterCommands has run.
 */
using GUILibraryInterfaces.BaseClassContainer;
using ArchitectureLayer.Architecture;
using DeviceView.CommandPanel.Panels.Stie;
using DeviceView.CommandPanel.Commands.Stie.ActivateCommandPanel;
using DeviceView.CommandPanel.Commands.Stie.RunStop;
using DeviceView.CommandPanel.Commands.Stie.SingleReport;
using DeviceView.CommandPanel.Commands.Stie.Reset;
using Nano3CommandPanel.Commands.ForwardReverse;
using Nano3CommandPanel.Commands.Speed;
using Nano3CommandPanel.Commands.Fault;

namespace Nano3CommandPanel.Panels
{
    /// <summary>
    /// The Nano3 command panel class.
    /// Specialization of the CommandPanelStieBase for the Nano3 commands.
    /// </summary>
    public class CommandPanelNano3 : CommandPanelStieBase
    {
        #region Constantes
        /// <summary>
        /// Each id is passed to the constructor of one command; the first, second and fourth end in
        /// Nano3, and the others name commands of the shared Stie types.
        /// </summary>
        public const string _ForwardReverseCommandId = "ForwardReverseCommandNano3";
        public const string _SpeedFrequencyCommandId = "SpeedFrequencyCommandNano3";
        public const string _ActivateCommandPanelCommandId = "ActivateCommandStie";
        public const string _FaultCommandId = "FaultCommandNano3";
        public const string _RunStopCommandId = "RunStopCommandStie";
        public const string _ResetCommandStieId = "ResetCommandStie";
        /// <summary>
        /// Used for a plain SingleReportCommandStie, while the fault command is a subclass of that
        /// same type with its own id.
        /// </summary>
        public const string _StateCommandStieId = "StateCommandStie";
        #endregion

        #region Commands attributes
        private Nano3ForwardReverseCommand forwardReverseCommand;
        private SpeedFrequencyCommand speedFrequencyCommand;
        private ActivateCommandPanelCommandStie activateCommandPanelCommand;
        private FaultCommand faultCommand;
        private RunStopCommandStie runStopCommand;
        private ResetCommandStie resetCommand;
        /// <summary>
        /// Holds the base report type without the light-style title picture that faultCommand sets
        /// up for itself.
        /// </summary>
        private SingleReportCommandStie stateCommand;
        #endregion

        #region Constructeur
        /// <summary>
        /// Creates no commands; every command field stays null until RegisterCommands runs.
        /// </summary>
        public CommandPanelNano3():base()
        {
        }
        #endregion

        #region Enregistrement des commandes
        /// <summary>
        /// Init all commands, and then register them.
        /// </summary>
        protected override void RegisterCommands()
        {
            // All seven commands are created before any of them is registered, so the properties
            // used below already return the new instances.
            faultCommand = new FaultCommand(_FaultCommandId, kernel);
            speedFrequencyCommand = new SpeedFrequencyCommand(_SpeedFrequencyCommandId, kernel);
            runStopCommand = new RunStopCommandStie(_RunStopCommandId, kernel);
            stateCommand = new SingleReportCommandStie(_StateCommandStieId, kernel);
            resetCommand = new ResetCommandStie(_ResetCommandStieId, kernel);

            activateCommandPanelCommand = new ActivateCommandPanelCommandStie(_ActivateCommandPanelCommandId, kernel);

            forwardReverseCommand = new Nano3ForwardReverseCommand(_ForwardReverseCommandId, kernel);

            // RegisterCommand receives the commands in this order: activation, forward/reverse,
            // speed, run/stop, reset, then state and fault, which differs from the order in which
            // they were created.
            RegisterCommand(ActivateDeactivateCommandPanelCommand);
            RegisterCommand(ForwardReverseCommand);
            RegisterCommand(SpeedFrequencyCommand);
            RegisterCommand(RunStopCommand);
            RegisterCommand(ResetCommand);
            
            RegisterCommand(StateCommand);
            RegisterCommand(FaultCommand);
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Returns activateCommandPanelCommand, the command created with
        /// _ActivateCommandPanelCommandId.
        /// </summary>
        protected ActivateCommandPanelCommandStie ActivateDeactivateCommandPanelCommand
        {
            get { return activateCommandPanelCommand; }
        }
        /// <summary>
        /// The run stop command.
        /// </summary>
        protected RunStopCommandStie RunStopCommand
        {
            get { return runStopCommand; }
        }
        /// <summary>
        /// The forward reverse command.
        /// </summary>
        protected Nano3ForwardReverseCommand ForwardReverseCommand
        {
            get { return forwardReverseCommand; }
        }
        /// <summary>
        /// Returns resetCommand, which is null until RegisterCommands has run.
        /// </summary>
        protected ResetCommandStie ResetCommand
        {
            get { return resetCommand; }
        }
        /// <summary>
        /// The single report command.
        /// </summary>
        protected SingleReportCommandStie StateCommand
        {
            get { return stateCommand; }
        }
        /// <summary>
        /// The speed command.
        /// </summary>
        protected SpeedFrequencyCommand SpeedFrequencyCommand
        {
            get { return speedFrequencyCommand; }
        }
        /// <summary>
        /// The fault command.
        /// </summary>
        protected FaultCommand FaultCommand
        {
            get { return faultCommand; }
        }
        #endregion
    }
}
