using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Reflection;
using log4net;
using ZENVIVIO.Business.Mirroring;

namespace ZENVIVIO.Business.Interfaces.Mirroring
{
    /// <summary>
    /// Keeps instances of one type from an assembly file loaded in an AppDomain of their own, so
    /// the assembly can be replaced on disk and loaded again without restarting the process.
    /// </summary>
    /// <typeparam name="T">Interface the instances are used through.</typeparam>
    public class InstancesInAppDomain<T> where T : class
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly object _syncObject = new object();
        private readonly string _typeName;
        private readonly List<T> _instances = new List<T>();
        private string _assemblyFilePath;
        private AppDomain _appDomain;

        public InstancesInAppDomain(string assemblyFilePath, string typeName)
        {
            _assemblyFilePath = assemblyFilePath;
            _typeName = typeName;
            Load();
        }

        /// <summary>
        /// Instances created in the current AppDomain; emptied by each reload.
        /// </summary>
        public ReadOnlyCollection<T> Instances
        {
            get
            {
                lock (_syncObject)
                {
                    return _instances.AsReadOnly();
                }
            }
        }

        /// <summary>
        /// MD5 of the assembly file that is loaded; empty while none is.
        /// </summary>
        public string MD5 { get; private set; }

        public T CreateInstance()
        {
            lock (_syncObject)
            {
                if (_appDomain == null)
                {
                    throw new FileNotFoundException("The assembly is not loaded.", _assemblyFilePath);
                }

                var instance = (T)_appDomain.CreateInstanceFromAndUnwrap(_assemblyFilePath, _typeName);
                _instances.Add(instance);
                return instance;
            }
        }

        /// <summary>
        /// Unloads the AppDomain, lets the caller replace the assembly file, and loads it again.
        /// </summary>
        public void Reload(Func<bool> replaceAssembly)
        {
            lock (_syncObject)
            {
                Unload();
                if (!replaceAssembly())
                {
                    log.ErrorFormat("The assembly {0} was not replaced; loading the one on disk.", _assemblyFilePath);
                }
                Load();
            }
        }

        public void Reload(string assemblyFilePath)
        {
            lock (_syncObject)
            {
                Unload();
                _assemblyFilePath = assemblyFilePath;
                Load();
            }
        }

        private void Load()
        {
            MD5 = string.Empty;
            if (!File.Exists(_assemblyFilePath))
            {
                log.InfoFormat("The assembly {0} does not exist yet.", _assemblyFilePath);
                return;
            }

            var setup = new AppDomainSetup
            {
                ApplicationBase = Path.GetDirectoryName(Path.GetFullPath(_assemblyFilePath)),
                ShadowCopyFiles = "true"
            };
            _appDomain = AppDomain.CreateDomain(typeof(T).Name + "_" + Guid.NewGuid().ToString("N"), null, setup);
            MD5 = MD5Helper.CalculateHashForFile(_assemblyFilePath);
        }

        private void Unload()
        {
            _instances.Clear();
            if (_appDomain != null)
            {
                try
                {
                    AppDomain.Unload(_appDomain);
                }
                catch (CannotUnloadAppDomainException ex)
                {
                    log.Error("Failed to unload the AppDomain.", ex);
                }
                _appDomain = null;
            }
        }
    }
}
