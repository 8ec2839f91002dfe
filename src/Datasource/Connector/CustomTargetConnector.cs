/*
 * Base for connectors that cannot be browsed for sources: the connection test is handed to
 * InternalTestConnection, and the source, group, field and owner members throw
 * NotSupportedException.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Description;
using qx.license;

namespace LORBEFEN.Datasource.Connector
{
    public abstract class CustomTargetConnector : DatasourceBase
    {
        protected abstract void InternalTestConnection();

        /// <summary>
        /// Returns true only when InternalTestConnection finishes; a failed test shows up as the
        /// exception it throws, never as false.
        /// </summary>
        public override bool TestConnection()
        {
            InternalTestConnection();
            return true;
        }

        public override Sources GetSources(string sourceGroup)
        {
            throw new NotSupportedException();
        }

        public override string[] SourceGroups
        {
            get { throw new NotSupportedException(); }
        }


        public override Fields GetFields(DSSource source)
        {
            throw new NotSupportedException();
        }

        public override Owners GetOwners()
        {
            throw new NotSupportedException();
        }
    }
}
