/*
 * Wires a kernel holding a parameters brick into the Nano3 panel, initializes and displays the
 * panel, then sends each command-line argument to its commands and prints the results. The brick,
 * with the fault attribute at its path, is registered before Initialize, because the panel gets
 * the kernel only through that call. An argument that names a CommandRequestStateEnum member goes
 * to the forward/reverse command, and any other argument is typed into the speed command.
 */
using System;
using System.Linq;
using ArchitectureLayer.Architecture;
using DeviceView.CommandPanel.Commands.Generic;
using DeviceView.CommandPanel.Commands.Generic.InterfaceComponent;
using ParametersManager.Architecture;
using ParametersManager.Valorizations.Attributes;
using Nano3CommandPanel.Commands.Fault;
using Nano3CommandPanel.Commands.ForwardReverse;
using Nano3CommandPanel.Commands.Speed;
using Nano3CommandPanel.Panels;

namespace Nano3CommandPanel.Example
{
    /// <summary>
    /// The example host: it loads the Nano3 panel, shows it, and works its commands on the arguments.
    /// </summary>
    public static class Program
    {
        private const String _ParametersManagerId = "ATV12#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        private const String _FaultAttributeFullPath = "MDL#Environment|CFG#CommandStates|PRM#Command.ResetAllowed|ATB#command.state";

        public static void Main(String[] args)
        {
            Kernel kernel = new Kernel();
            ParametersManagerBrick parametersManagerBrick = new ParametersManagerBrick();
            IAttribute faultAttribute = new ParameterAttribute();
            // The instance is kept so that the fault print below can compare the command's
            // attribute with it by reference.
            parametersManagerBrick.SetElement(_FaultAttributeFullPath, faultAttribute);
            kernel.ElementsProvider.AddElement(_ParametersManagerId, parametersManagerBrick);

            CommandPanelNano3 panel = new CommandPanelNano3();
            // Initialize stores the kernel and registers the commands, so Commands is empty before
            // this call.
            panel.Initialize(kernel);
            foreach (CommandBase command in panel.Commands)
            {
                Console.WriteLine("Registered {0} ({1})", command.CommandId, command.GetType().Name);
            }

            // Display runs each command's display step, and the second call shows the fault light
            // after a repeated display.
            panel.Display();
            panel.Display();
            FaultCommand fault = panel.Commands.OfType<FaultCommand>().Single();
            Console.WriteLine("Fault light: visible {0}, update {1}, attribute at path {2}, disabled picture {3}, unknown picture {4}, pictures {5}",
                fault.TitlePictureVisible, fault.UseTitlePictureUpdate, fault.TitlePictureAttribute == faultAttribute,
                fault.TitlePictureCommandDisabled != null, fault.TitlePictureUnknownState != null, String.Join(" ", fault.TitlePictures.Keys));

            Nano3ForwardReverseCommand forwardReverse = panel.Commands.OfType<Nano3ForwardReverseCommand>().Single();
            // Set before any request, because the tests show that a request after a disable gives
            // different results with and without it.
            forwardReverse.UseCommandRequest = true;
            SpeedFrequencyCommand speed = panel.Commands.OfType<SpeedFrequencyCommand>().Single();
            // The limits go on before any text is typed, and the tests expect "50.1" to be
            // rejected under them.
            speed.ValueCommandInterfaceComponent.SetLimits(0, 50);
            foreach (String arg in args)
            {
                // Only exact, case-sensitive member names match, so numbers and other text fall
                // through to the speed command.
                if (Enum.IsDefined(typeof(CommandRequestStateEnum), arg))
                {
                    // The setter stores the number and at once hands it to the command's change
                    // handler, so the print shows the state after the handler ran.
                    forwardReverse.CommandRequestState = (Int32)Enum.Parse(typeof(CommandRequestStateEnum), arg);
                    Console.WriteLine("{0}: request {1}, enabled {2}/{3}, shown {4}/{5}, active {6}/{7}", arg,
                        (CommandRequestStateEnum)forwardReverse.CommandRequestState, forwardReverse.FirstStateEnabled, forwardReverse.SecondStateEnabled,
                        forwardReverse.FirstStateEnabledInterface, forwardReverse.SecondStateEnabledInterface,
                        forwardReverse.FirstStateActive, forwardReverse.SecondStateActive);
                }
                else if (speed.TypeDisplayedValue(arg))
                {
                    // Going by the tests, typing "12.5" gives raw 125 and shows "12.5".
                    Console.WriteLine("Speed typed \"{0}\": raw {1}, shown \"{2}\"", arg, speed.Value, speed.DisplayedValue);
                }
                else
                {
                    // The shown text is now the rejected text, while the raw value keeps the last
                    // accepted number.
                    Console.WriteLine("Speed typed \"{0}\": rejected, raw stays {1}", arg, speed.Value);
                }
            }
        }
    }
}
