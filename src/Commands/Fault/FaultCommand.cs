/*
 * Turns the fault command's title picture into an indicator light. The first time the command
 * panel is about to be shown, it sets images for the disabled and unknown states. It then pairs
 * the values "False" and "True" with green and orange lights. Last, it binds the picture to a
 * command-state attribute looked up through a parameters-manager element.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Resources;
using DeviceView.CommandPanel.Commands.Generic;
using ParametersManager.Architecture;
using DeviceView.CommandPanel.Commands.Stie.SingleReport;
using GUILibraryInterfaces.Picture;
using ParametersManager.Valorizations.Attributes;
using ArchitectureLayer.Architecture;
using Nano3CommandPanel.Properties;

namespace Nano3CommandPanel.Commands.Fault
{
    public class FaultCommand : SingleReportCommandStie
    {
        private const String _TitlePictureAttributeNoFaultValue = "False";
        private const String _TitlePictureAttributeFaultValue = "True";
        private const string _TitlePictureAttributeParametersManagerId = "ATV12#SystemDeviceModule#SystemDeviceModule.CD.ExtraData.ParameterModel";
        private const string _TitlePictureAttributeFullPath = "MDL#Environment|CFG#CommandStates|PRM#Command.ResetAllowed|ATB#command.state";
        /// <summary>
        /// Set once the title picture is configured, so the setup runs only once per instance;
        /// adding the same two keys to titlePictures a second time would throw.
        /// </summary>
        private Boolean titlePictureInitialized = false;
        private Dictionary<String, Image> titlePictures = new Dictionary<String, Image>();

        public FaultCommand(String commandId, IKernel kernel)
            : base(commandId, kernel)
        {
        }

        public override void CommandPanelIsGoingToBeDisplayed()
        {
            base.CommandPanelIsGoingToBeDisplayed();
            if (!titlePictureInitialized)
            {
                TitlePictureVisible = true;
                TitlePictureCommandDisabled = new Bitmap(Resources.DisabledLight);
                TitlePictureUnknownState = new Bitmap(Resources.GrayLight);
                UseTitlePictureUpdate = true;
                titlePictures.Add(_TitlePictureAttributeNoFaultValue, new Bitmap(Resources.GreenLight));
                titlePictures.Add(_TitlePictureAttributeFaultValue, new Bitmap(Resources.OrangeLight));
                TitlePictures = titlePictures;

                ParametersManagerBrick parametersManagerBrick = kernel.ElementsProvider.GetElement<ParametersManagerBrick>(_TitlePictureAttributeParametersManagerId);
                // The element at the full path is cast with as, so anything that is not an
                // IAttribute leaves TitlePictureAttribute null instead of throwing.
                TitlePictureAttribute = parametersManagerBrick.GetElement(_TitlePictureAttributeFullPath) as IAttribute;

                titlePictureInitialized = true;
            }
        }
    }
}
