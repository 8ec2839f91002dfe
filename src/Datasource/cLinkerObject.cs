/*
 * Scans collector.Relations for keys ending in "###" plus the foreign-key or primary-key table
 * name and passes each match to checkListedItems.
 */
using System;
using System.Collections;

namespace LORBEFEN.Datasource
{
	public class cLinkerObject
	{
		public cLinkerObject()
		{
		}
		public void AddConnectingSource(cSqlCollector collector,cTable tablePK,cTable tableFK) {
			ArrayList lst=new ArrayList();
			foreach (DictionaryEntry de in collector.Relations) {
				string key=(string)de.Key;
				// The foreign-key table is tested first, so a key ending in both names is handled
				// once.
				if (key.EndsWith("###" + tableFK.Name)) {
					checkListedItems(collector,lst,de);
				}
				else if (key.EndsWith("###" + tablePK.Name)) {
					checkListedItems(collector,lst,de);
				}
			}
		}


		private bool checkListedItems(cSqlCollector collector,ArrayList lst,DictionaryEntry de) {
			return true;		}

		private void createOnCondition(cSqlCollector collector, cLinkObject loLeft, cLinkObject loRight) {
		}
	}
}
