// Stand-in for the host framework: its kernel, elements provider, files manager, services manager
// and linker. The real host program is another company's and is not part of this project.
using ArchitectureLayer.Architecture;
using ArchitectureLayer.Services;
using GUIDeviceLibrary.TopologyPanel;
using ParametersManager.Valorizations;
using ParametersManager.Valorizations.Attributes;
using System;
using System.Collections.Generic;
using System.IO;

namespace ArchitectureLayer.Architecture
{
    /// <summary>
    /// Stand-in for the host's kernel: the domain, its elements, its data folder and its managers.
    /// </summary>
    public class Kernel
    {
        private readonly string dataFolder;

        /// <summary>
        /// Creates a kernel for a domain whose data files lie in dataFolder.
        /// </summary>
        public Kernel(string domainId, string dataFolder)
        {
            this.DomainId = domainId;
            this.dataFolder = dataFolder;
            this.ElementsProvider = new ElementsProvider();
            this.FilesManager = new FilesManager();
            this.ServicesManager = new ServicesManager();
        }

        public string DomainId { get; private set; }

        public ElementsProvider ElementsProvider { get; private set; }

        public FilesManager FilesManager { get; private set; }

        public ServicesManager ServicesManager { get; private set; }

        /// <summary>
        /// Resolves a "\" separated path against the data folder.
        /// </summary>
        public string GetFullAbsoluteDataPath(object context, string relativePath)
        {
            return Path.Combine(this.dataFolder, relativePath.Replace('\\', Path.DirectorySeparatorChar));
        }
    }

    /// <summary>
    /// Stand-in for the host's registry of elements (parameter bricks and others) by path.
    /// </summary>
    public class ElementsProvider
    {
        private readonly Dictionary<string, object> elements = new Dictionary<string, object>();

        /// <summary>
        /// Registers an element under its path.
        /// </summary>
        public void AddElement(string path, object element)
        {
            this.elements[path] = element;
        }

        /// <summary>
        /// Returns the element at path, or null when there is none of that type.
        /// </summary>
        public T GetElement<T>(string path) where T : class
        {
            object element;
            this.elements.TryGetValue(path, out element);
            return element as T;
        }
    }

    /// <summary>
    /// Stand-in for the host's files manager. A zipped data folder is stood in for by copying the
    /// file to the temporary folder.
    /// </summary>
    public class FilesManager
    {
        public bool DataFolderZipped { get; set; }

        /// <summary>
        /// Copies the file and returns the path to read and the entry to delete afterwards.
        /// </summary>
        public string[] ExtractFileToIsoLatedStorage(string path)
        {
            string copy = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + Path.GetExtension(path));
            File.Copy(path, copy);
            return new string[] { copy, copy };
        }

        /// <summary>
        /// Deletes a copy made by ExtractFileToIsoLatedStorage.
        /// </summary>
        public void DeleteIsolatedStorageFile(string entry)
        {
            File.Delete(entry);
        }
    }
}

namespace ArchitectureLayer.Services
{
    /// <summary>
    /// Severity of a reported error.
    /// </summary>
    public enum ErrorLevel
    {
        CriticalError
    }

    /// <summary>
    /// Stand-in for the host's services; errors are written to standard error.
    /// </summary>
    public class ServicesManager
    {
        /// <summary>
        /// Reports an error as "level: message".
        /// </summary>
        public void NotifyError(ErrorLevel level, string message)
        {
            Console.Error.WriteLine(level + ": " + message);
        }
    }
}

namespace ArchitectureLayer.EventsProvider
{
    /// <summary>
    /// Stand-in for the host's linker: joins the panel's identifiers to model attributes, sends
    /// the panel an attribute's value when it is linked and whenever it changes from elsewhere,
    /// and writes the panel's changes into the model.
    /// </summary>
    public class Linker
    {
        private readonly Dictionary<object, IAttribute> links = new Dictionary<object, IAttribute>();
        private readonly TopologyPanel panel;
        private readonly Kernel kernel;

        /// <summary>
        /// Creates the linker of a panel.
        /// </summary>
        public Linker(TopologyPanel panel, Kernel kernel)
        {
            this.panel = panel;
            this.kernel = kernel;
        }

        /// <summary>
        /// Links an identifier to the attribute at path and sends its current value.
        /// </summary>
        public void RegisterLink(object identifier, string path)
        {
            IAttribute attribute = ElementPath.GetAttribute(path, this.kernel);
            if (attribute != null)
            {
                if (!this.links.ContainsValue(attribute))
                {
                    attribute.Changed += this.OnAttributeChanged;
                }

                this.links[identifier] = attribute;
                this.panel.NotificationLinkedDataHasChanged(identifier, attribute.AsObject());
            }
        }

        /// <summary>
        /// Removes the link of an identifier.
        /// </summary>
        public void UnRegisterLink(object identifier)
        {
            IAttribute attribute;
            if (this.links.TryGetValue(identifier, out attribute))
            {
                this.links.Remove(identifier);
                if (!this.links.ContainsValue(attribute))
                {
                    attribute.Changed -= this.OnAttributeChanged;
                }
            }
        }

        /// <summary>
        /// Writes a value into the attribute linked to the identifier.
        /// </summary>
        public void ChangeModelData<T>(object identifier, T value)
        {
            IAttribute attribute;
            if (this.links.TryGetValue(identifier, out attribute))
            {
                attribute.ChangeFrom(this, value);
            }
        }

        /// <summary>
        /// Sends a linked attribute's new value to the panel, once for each identifier linked to it.
        /// </summary>
        private void OnAttributeChanged(IAttribute attribute, object sender)
        {
            if (sender != this)
            {
                foreach (KeyValuePair<object, IAttribute> link in new List<KeyValuePair<object, IAttribute>>(this.links))
                {
                    if (link.Value == attribute)
                    {
                        this.panel.NotificationLinkedDataHasChanged(link.Key, attribute.AsObject());
                    }
                }
            }
        }
    }
}
