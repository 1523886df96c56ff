// Stand-in for the host framework's GUILibraryInterfaces library: only what the plug-in needs.
using System;

namespace GUILibraryInterfaces.BaseClassContainer
{
    /// <summary>
    /// The base of the host's containers, such as the command panels.
    /// </summary>
    public abstract class ContainerBase
    {
    }
}

namespace GUILibraryInterfaces.Picture
{
    /// <summary>
    /// What may show a picture in its title.
    /// </summary>
    public interface ITitlePicture
    {
        Boolean TitlePictureVisible { get; }
    }
}
