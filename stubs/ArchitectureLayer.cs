// Stand-in for the host framework's ArchitectureLayer library: only what the plug-in calls.
using System;
using System.Collections.Generic;

namespace ArchitectureLayer.Architecture
{
    /// <summary>
    /// The host's kernel, through which a command finds the host's elements.
    /// </summary>
    public interface IKernel
    {
        ElementsProvider ElementsProvider { get; }
    }

    /// <summary>
    /// The host's elements, each registered under its id.
    /// </summary>
    public class ElementsProvider
    {
        private readonly Dictionary<String, Object> elements = new Dictionary<String, Object>();

        public void AddElement(String id, Object element)
        {
            elements[id] = element;
        }

        /// <summary>
        /// The element registered under this id, or null when there is none of this type.
        /// </summary>
        public T GetElement<T>(String id) where T : class
        {
            Object element;
            elements.TryGetValue(id, out element);
            return element as T;
        }
    }

    /// <summary>
    /// The plain kernel that a host fills.
    /// </summary>
    public class Kernel : IKernel
    {
        private readonly ElementsProvider elementsProvider = new ElementsProvider();

        public ElementsProvider ElementsProvider
        {
            get { return elementsProvider; }
        }
    }
}
