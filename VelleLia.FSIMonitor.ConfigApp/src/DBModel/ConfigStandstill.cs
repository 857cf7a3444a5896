/*
 * Reads, adds, updates and deletes standstill configuration rows. Each method opens and disposes
 * its own FSIMonitorEntities context, so returned objects are no longer tracked; Save and Delete
 * commit at once.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace VelleLia.FSIMonitor.ConfigApp.DBModel
{
    public partial class ConfigStandstill
    {
        #region Funktions

        /// <summary>
        /// Return a list of all standstill configurations from the database.
        /// </summary>
        public static List<ConfigStandstill> GetAll()
        {

            List<ConfigStandstill> list;

            using (var _context = new FSIMonitorEntities())
            {
                // ToList reads every row while the context is still open; afterwards the list
                // holds detached objects.
                list = _context.ExecuteStoreQuery<ConfigStandstill>("Select * from ConfigStandstill").ToList();
            }

            return list;
        }
        
        public static ConfigStandstill GetDataByConfigurationId(long configId)
        {
            List<ConfigStandstill> list;

            using (var _context = new FSIMonitorEntities())
            {
                // The {0} placeholder is passed to the store query as a parameter with configId as
                // its value.
                list = _context.ExecuteStoreQuery<ConfigStandstill>("Select * from ConfigStandstill Where ConfigStandstillConfigurationId={0}", configId).ToList();
            }

            // Zero matches and several matches both give null; only a single row is returned.
            if (list.Count != 1)
            {
                return null;
            }
            else
            {
                return list[0];
            }
        }

 
        public void Save()
        {
            //add or update the standstill configuration

            using (var _context = new FSIMonitorEntities())
            {
                // An id of zero or less means the row does not exist yet, so it is inserted.
                if (this.ConfigStandstillId <= 0)
                {
                    //add new object to database
                    _context.ConfigStandstill.AddObject(this);
                }
                else if (this.ConfigStandstillId > 0)
                {
                    //update a standstill configuration which already exists in the database
                    var _config = _context.ConfigStandstill.Single(p => p.ConfigStandstillId == this.ConfigStandstillId);
                    //apply current object values
                    _context.ConfigStandstill.ApplyCurrentValues(this);
                }
                _context.SaveChanges();
            }
        }

        public void Delete()
        {
            using (var _context = new FSIMonitorEntities())
            {
                // This instance is not attached to the new context, so the stored row is loaded
                // first and that copy is deleted.
                var _config = _context.ConfigStandstill.Single(p => p.ConfigStandstillId == this.ConfigStandstillId);

                //remove standstill configuration
                _context.ConfigStandstill.DeleteObject(_config);
                _context.SaveChanges();
            }
        }
        #endregion

    }//end class
}//end namespace
