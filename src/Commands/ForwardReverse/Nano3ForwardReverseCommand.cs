using System;
using DeviceView.CommandPanel.Commands.Stie.ForwardReverse;
using DeviceView.CommandPanel.Commands.Generic.InterfaceComponent;
using ArchitectureLayer.Architecture;

namespace Nano3CommandPanel.Commands.ForwardReverse
{
    /// <summary>
    /// Implements the ForwardReverse command for STU Nano3
    /// </summary>
    public class Nano3ForwardReverseCommand : ForwardReverseCommandStie
    {
        public Nano3ForwardReverseCommand(String commandId, IKernel kernel)
            : base(commandId, kernel)
        {
        }

        /// <summary>
        /// To disable the command, change the CommandRequestState to: EDisableCommand.
        /// To restore it, set it to: EEnableCommand.
        /// To temporarily disable this command WITHOUT saving the current state,
        /// set it to: ETemporarilyDisableCommand.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="requestState"></param>
        protected override void OnCommandRequestStateChanged(Object sender, Int32 requestState)
        {
            // Request states are acted on only while UseCommandRequest is set; otherwise nothing
            // changes and the interface is not refreshed.
            if (UseCommandRequest)
            {
                switch (requestState)
                {
                    case (Int32)CommandRequestStateEnum.EDisableCommand:
                        // Disable clears the internal enabled flag of both directions.
                        FirstStateInternalEnabled = false;
                        SecondStateInternalEnabled = false;
                        break;

                    case (Int32)CommandRequestStateEnum.EEnableCommand:
                        // Enable calls SetPreviousStates and then resets the request to ENoAction,
                        // which triggers this handler again through the ENoAction case.
                        SetPreviousStates();
                        CommandRequestState = (Int32)CommandRequestStateEnum.ENoAction;
                        break;

                    case (Int32)CommandRequestStateEnum.ENoAction:
                        // ENoAction turns both internal enabled flags back on.
                        FirstStateInternalEnabled = true;
                        SecondStateInternalEnabled = true;
                        break;

                    case (Int32)CommandRequestStateEnum.ETemporarilyDisableCommand:
                        // Temporarily disable clears the internal enabled flag of both directions,
                        // as Disable does, and leaves the states as they are.
                        FirstStateInternalEnabled = false;
                        SecondStateInternalEnabled = false;
                        break;
                }

                // The interface is always refreshed from the public enabled values, whichever case
                // ran.
                UpdateFirstStateEnabledInterface(this, FirstStateEnabled);
                UpdateSecondStateEnabledInterface(this, SecondStateEnabled);
            }
        }

        /// <summary>
        /// Restore the first and second states with the values
        /// before some states have been changed by setting the internal enabled flags.
        /// </summary>
        private void RestorePreviousStates()
        {
            // Both directions are activated with true, no matter what state they were in before.
            ActivateFirstState(this, true);
            ActivateSecondState(this, true);
        }
    }
}
