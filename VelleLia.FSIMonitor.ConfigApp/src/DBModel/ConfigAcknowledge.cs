/*
 * Adds reads, save and delete to ConfigAcknowledge; each method opens and disposes its own
 * FSIMonitorEntities context, so returned objects are not attached to any context.
 */
using System.Linq;

namespace VelleLia.FSIMonitor.ConfigApp.DBModel
{
	public partial class ConfigAcknowledge
	{
		public static System.Collections.Generic.List<ConfigAcknowledge> GetAll()
		{
			using (var context = new FSIMonitorEntities())
			{
				return context.ExecuteStoreQuery<ConfigAcknowledge>("Select * from ConfigAcknowledge").ToList();
			}
		}

		public static ConfigAcknowledge GetDataByConfigurationId(long configId)
		{
			using (var context = new FSIMonitorEntities())
			{
				var retVal = context.ExecuteStoreQuery<ConfigAcknowledge>("Select * from ConfigAcknowledge Where ConfigAcknowledgeConfigurationId={0}", configId).ToList();
				// Zero matches and several matches both yield null.
				if (retVal.Count != 1)
				{
					return null;
				}
				return retVal[0];
			}
		}
		
		public void Save()
		{
			using (var context = new FSIMonitorEntities())
			{
				// A key of zero or less is treated as a new row and inserted.
				if (this.ConfigAcknowledgeId <= 0)
				{
					context.ConfigAcknowledge.AddObject(this);
				}
				else if (this.ConfigAcknowledgeId > 0)
				{
					// Single loads the stored row into this context, which ApplyCurrentValues
					// needs to copy this object's values onto; it throws if no row has this key.
					var record = context.ConfigAcknowledge.Single(p => p.ConfigAcknowledgeId == this.ConfigAcknowledgeId);
					context.ConfigAcknowledge.ApplyCurrentValues(this);
				}

				context.SaveChanges();
			}
		}

		public void Delete()
		{
			using (var context = new FSIMonitorEntities())
			{
				// This instance belongs to no context, so the row is loaded here first; Single
				// throws if it is missing.
				var record = context.ConfigAcknowledge.Single(p => p.ConfigAcknowledgeId == this.ConfigAcknowledgeId);
				context.ConfigAcknowledge.DeleteObject(record);
				context.SaveChanges();
			}
		}
	}
}
