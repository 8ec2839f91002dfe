/*
 * A placeholder code plugin with its creator. The creator reports itself as unlicensed, builds
 * PluginBase instances, declares ICodePlugin as the plugin type and lists no outputs. PluginBase
 * does nothing when executed and names the creator as its class type.
 */
using System;
using System.Collections;
using LORBEFEN.Core;

namespace LORBEFEN.CodeLibrary
{
	public class PluginBaseCreator : LORBEFEN.Core.ICreator
	{
        public bool IsLicensed()
        {
            return false;
        }

		public PluginBaseCreator()
		{
		}
        #region Public Methods
        public IPlugin CreatePlugin()
        {
            return new PluginBase();
        }

        public Type PluginType()
        {
            return typeof(LORBEFEN.Core.ICodePlugin);
        }

        /// <summary>
        /// A fresh empty list is returned on every call.
        /// </summary>
        public ArrayList Outputs()
        {
            return new ArrayList();
        }
        #endregion
    }

    public class PluginBase : LORBEFEN.Core.ICodePlugin, LORBEFEN.Core.IPlugin
    {
        public PluginBase()
        {
        }

        #region LORBEFEN.Core.ICodePlugin Members

        public void Execute()
        {
        }

        #endregion

        #region IPlugin Members

        public Type PluginClassType()
        {
           return typeof(PluginBaseCreator);
        }

        #endregion
    }
}
