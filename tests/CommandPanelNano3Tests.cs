/*
 * Builds the Nano3 panel the way a host does, with a kernel that holds an empty parameters brick.
 * It then checks the command order, the fault light's set-up on display, the forward/reverse
 * response to a request after a disable, and typed speed text. xUnit builds a new instance for
 * each test, so every test gets a fresh panel and brick. Elements go into the brick after
 * Initialize and before Display.
 */
using System;
using System.Linq;
using ArchitectureLayer.Architecture;
using DeviceView.CommandPanel.Commands.Generic.InterfaceComponent;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using Nano3CommandPanel.Commands.Fault;
using Nano3CommandPanel.Commands.ForwardReverse;
using Nano3CommandPanel.Commands.Speed;
using Nano3CommandPanel.Panels;
using Xunit;

namespace Nano3CommandPanel.Tests
{
    /// <summary>
    /// Each job of the Nano3 panel, through the panel as a host loads it.
    /// </summary>
    public class CommandPanelNano3Tests
    {
        private const String _FaultAttributeFullPath = "MDL#Environment|CFG#CommandStates|PRM#Command.ResetAllowed|ATB#command.state";
        /// <summary>
        /// Kept as a field so that tests can add elements after the constructor has registered the
        /// brick.
        /// </summary>
        private readonly ParametersManagerBrick parametersManagerBrick = new ParametersManagerBrick();
        private readonly CommandPanelNano3 panel = new CommandPanelNano3();

        public CommandPanelNano3Tests()
        {
            Kernel kernel = new Kernel();
            kernel.ElementsProvider.AddElement("ATV12#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel", parametersManagerBrick);
            panel.Initialize(kernel);
        }

        [Fact]
        public void Panel_RegistersTheSevenCommandsInOrder()
        {
            // The sequences are compared in order, so any change in registration order fails this
            // test.
            Assert.Equal(new[] { "ActivateCommandStie", "ForwardReverseCommandNano3", "SpeedFrequencyCommandNano3", "RunStopCommandStie",
                "ResetCommandStie", "StateCommandStie", "FaultCommandNano3" }, panel.Commands.Select(command => command.CommandId));
        }

        [Fact]
        public void FaultLight_IsSetUpOnTheFirstDisplay()
        {
            IAttribute attribute = new ParameterAttribute();
            parametersManagerBrick.SetElement(_FaultAttributeFullPath, attribute);
            FaultCommand fault = panel.Commands.OfType<FaultCommand>().Single();

            // The second call checks that a repeated display leaves the light as the first display
            // set it.
            panel.Display();
            panel.Display();

            // The keys are compared in insertion order, "False" then "True".
            Assert.Equal(new[] { "False", "True" }, fault.TitlePictures.Keys);
            Assert.NotNull(fault.TitlePictureCommandDisabled);
            Assert.NotNull(fault.TitlePictureUnknownState);
            Assert.True(fault.TitlePictureVisible && fault.UseTitlePictureUpdate);
            // Same checks identity, so the command must hold the very instance stored at the path.
            Assert.Same(attribute, fault.TitlePictureAttribute);
        }

        [Fact]
        public void FaultLight_ElementThatIsNotAnAttribute_LeavesTheAttributeNull()
        {
            // A string at the path is not an IAttribute, and the test expects a null attribute
            // instead of an exception.
            parametersManagerBrick.SetElement(_FaultAttributeFullPath, "not an attribute");
            panel.Display();
            Assert.Null(panel.Commands.OfType<FaultCommand>().Single().TitlePictureAttribute);
        }

        /// <summary>
        /// With requests on, EEnableCommand after a disable is expected to store ENoAction with
        /// every flag enabled. Requests that disable leave all flags false. With requests off, the
        /// disable is stored but every flag stays enabled.
        /// </summary>
        [Theory]
        [InlineData(true, CommandRequestStateEnum.EDisableCommand, CommandRequestStateEnum.EDisableCommand, false, false)]
        [InlineData(true, CommandRequestStateEnum.EEnableCommand, CommandRequestStateEnum.ENoAction, true, false)]
        [InlineData(true, CommandRequestStateEnum.ETemporarilyDisableCommand, CommandRequestStateEnum.ETemporarilyDisableCommand, false, false)]
        [InlineData(false, CommandRequestStateEnum.EDisableCommand, CommandRequestStateEnum.EDisableCommand, true, false)]
        public void ForwardReverse_RequestAfterADisable(Boolean useCommandRequest, CommandRequestStateEnum request,
            CommandRequestStateEnum expectedState, Boolean expectedEnabled, Boolean expectedActive)
        {
            Nano3ForwardReverseCommand forwardReverse = panel.Commands.OfType<Nano3ForwardReverseCommand>().Single();
            forwardReverse.UseCommandRequest = useCommandRequest;
            // The disable comes first, so each row tests the second request from a disabled state.
            forwardReverse.CommandRequestState = (Int32)CommandRequestStateEnum.EDisableCommand;

            forwardReverse.CommandRequestState = (Int32)request;

            Assert.Equal((Int32)expectedState, forwardReverse.CommandRequestState);
            Assert.Equal(new[] { expectedEnabled, expectedEnabled, expectedEnabled, expectedEnabled, expectedActive, expectedActive },
                new[] { forwardReverse.FirstStateEnabled, forwardReverse.SecondStateEnabled, forwardReverse.FirstStateEnabledInterface,
                    forwardReverse.SecondStateEnabledInterface, forwardReverse.FirstStateActive, forwardReverse.SecondStateActive });
        }

        /// <summary>
        /// The raw value is in tenths: "12.34" gives 123 shown as "12.3", and "12" gives 120 shown
        /// with no decimals.
        /// </summary>
        [Theory]
        [InlineData("12.5", 125, "12.5")]
        [InlineData("12.34", 123, "12.3")]
        [InlineData("12", 120, "12")]
        public void Speed_TypedTextBecomesTheRawValueAndIsShownAgain(String text, Int32 expectedValue, String expectedText)
        {
            SpeedFrequencyCommand speed = SpeedWithinZeroToFifty();
            Assert.True(speed.TypeDisplayedValue(text));
            Assert.Equal(expectedValue, speed.Value);
            Assert.Equal(expectedText, speed.DisplayedValue);
        }

        /// <summary>
        /// The rejected inputs are a comma decimal, a value above the limit of 50, and a negative
        /// number.
        /// </summary>
        [Theory]
        [InlineData("12,5")]
        [InlineData("50.1")]
        [InlineData("-1")]
        public void Speed_RejectedTextLeavesTheRawValue(String text)
        {
            SpeedFrequencyCommand speed = SpeedWithinZeroToFifty();
            // "10" sets raw 100, the baseline that each rejection must leave unchanged.
            speed.TypeDisplayedValue("10");
            // False means Value was not set, either because the text is invalid or because typed
            // values are off.
            Assert.False(speed.TypeDisplayedValue(text));
            Assert.Equal(100, speed.Value);
        }

        private SpeedFrequencyCommand SpeedWithinZeroToFifty()
        {
            SpeedFrequencyCommand speed = panel.Commands.OfType<SpeedFrequencyCommand>().Single();
            speed.ValueCommandInterfaceComponent.SetLimits(0, 50);
            return speed;
        }
    }
}
