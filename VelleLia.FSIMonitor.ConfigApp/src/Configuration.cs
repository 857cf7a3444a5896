/*
 * Reads and writes the acknowledge and standstill settings stored per configuration in the DBModel
 * records, and moves the three standstill values between the database and the connected unit over
 * MainWindow.Instance.CurrentSerialCom. Each setter looks up the record by configuration id and
 * either updates it or builds a new one with id -1 for that configuration before saving. The
 * getters return a sentinel when the record or field is missing. FetchFromUnit reads the unit and
 * passes range-checked values to the setters, while SaveToUnit sends values from the
 * configuration's ConfigUnit record back to the unit.
 */
using System.Data;
using System.Runtime.Serialization.Json;
using System.Windows.Controls;
using VelleLia.FSIMonitor.Common;
using VelleLia.FSIMonitor.ConfigApp.DBModel;

namespace VelleLia.FSIMonitor.ConfigApp
{
    class ConfigAcknowledgeHandler
    {
        /// <summary>
        /// When no record exists for configId, a new one is built with ConfigAcknowledgeId -1,
        /// holding only the configuration id and the flag, and is saved. Otherwise only the flag of
        /// the existing record changes.
        /// </summary>
        public static void SetLimitsTested(long configId, bool value)
        {
            VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigAcknowledge configAcknowledge = ConfigAcknowledge.GetDataByConfigurationId(configId);
            if (configAcknowledge == null)
            {
                VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigAcknowledge newConfigAcknowledge = new ConfigAcknowledge();
                newConfigAcknowledge.ConfigAcknowledgeId = -1;
                newConfigAcknowledge.ConfigAcknowledgeConfigurationId = configId;
                newConfigAcknowledge.ConfigAcknowledgeLimitsTested = value;
                newConfigAcknowledge.Save();
            }
            else
            {
                configAcknowledge.ConfigAcknowledgeLimitsTested = value;
                configAcknowledge.Save();
            }
        }

        public static bool GetLimitsTested(long configId)
        {
            VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigAcknowledge configAcknowledge = ConfigAcknowledge.GetDataByConfigurationId(configId);
            if (configAcknowledge == null)
            {
                return false;
            }
            // The flag is nullable, so a record that exists but was never given a value reads as
            // false, the same as having no record at all.
            if (configAcknowledge.ConfigAcknowledgeLimitsTested == null)
            {
                return false;
            }
            return (bool)configAcknowledge.ConfigAcknowledgeLimitsTested;
        }
    }

    class ConfigStandstillHandler
    {
        /// <summary>
        /// With no record for configId, a new record holding only this value is created with id -1
        /// and saved. The other standstill fields stay unset until their own setters run; the two
        /// setters below follow the same pattern.
        /// </summary>
        public static void SetMaximumMovement(long configId, long value)
        {
            VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigStandstill configStandstill = ConfigStandstill.GetDataByConfigurationId(configId);
            if (configStandstill == null)
            {
                VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigStandstill newConfigStandstill = new ConfigStandstill();
                newConfigStandstill.ConfigStandstillId = -1;
                newConfigStandstill.ConfigStandstillConfigurationId = configId;
                newConfigStandstill.ConfigStandstillMaximumMovement = value;
                newConfigStandstill.Save();
            }
            else
            {
                configStandstill.ConfigStandstillMaximumMovement = value;
                configStandstill.Save();
            }
        }

        public static void SetMaximumTimeMovement(long configId, long value)
        {
            VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigStandstill configStandstill = ConfigStandstill.GetDataByConfigurationId(configId);
            if (configStandstill == null)
            {
                VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigStandstill newConfigStandstill = new ConfigStandstill();
                newConfigStandstill.ConfigStandstillId = -1;
                newConfigStandstill.ConfigStandstillConfigurationId = configId;
                newConfigStandstill.ConfigStandstillMaximumTimeMovement = value;
                newConfigStandstill.Save();
            }
            else
            {
                configStandstill.ConfigStandstillMaximumTimeMovement = value;
                configStandstill.Save();
            }
        }

        public static void SetDigitalOutputId(long configId, long outputId)
        {
            VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigStandstill configStandstill = ConfigStandstill.GetDataByConfigurationId(configId);
            if (configStandstill == null)
            {
                VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigStandstill newConfigStandstill = new ConfigStandstill();
                newConfigStandstill.ConfigStandstillId = -1;
                newConfigStandstill.ConfigStandstillConfigurationId = configId;
                newConfigStandstill.ConfigStandstillDigitalOutputId = outputId;
                newConfigStandstill.Save();
            }
            else
            {
                configStandstill.ConfigStandstillDigitalOutputId = outputId;
                configStandstill.Save();
            }
        }

        /// <summary>
        /// Unlike the other setters, this one creates nothing: if the configuration has no
        /// standstill record yet, the call does nothing. A unit time id is therefore stored only
        /// after one of the other setters has made the record.
        /// </summary>
        public static void SetUnitTimeId(long configId, long unitTimeId)
        {
            ConfigStandstill configStandstill = ConfigStandstill.GetDataByConfigurationId(configId);
            if (configStandstill != null)
            {
                configStandstill.ConfigStandstillUnitTimeId = unitTimeId;
                configStandstill.Save();
            }
        }

        /// <summary>
        /// long.MinValue marks both a missing record and an unset field, so callers cannot tell the
        /// two apart; GetMaximumTimeMovement uses the same sentinel.
        /// </summary>
        public static long GetMaximumMovement(long configId)
        {
            VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigStandstill configStandstill = ConfigStandstill.GetDataByConfigurationId(configId);
            if ((configStandstill == null) || (configStandstill.ConfigStandstillMaximumMovement == null))
            {
                return long.MinValue;
            }
            return (long)configStandstill.ConfigStandstillMaximumMovement;
        }

        public static long GetMaximumTimeMovement(long configId)
        {
            VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigStandstill configStandstill = ConfigStandstill.GetDataByConfigurationId(configId);
            if ((configStandstill == null) || (configStandstill.ConfigStandstillMaximumTimeMovement == null))
            {
                return long.MinValue;
            }
            return (long)configStandstill.ConfigStandstillMaximumTimeMovement;
        }

        /// <summary>
        /// Id lookups use -1 instead of long.MinValue as the not-set value; GetUnitTimeId follows
        /// the same rule.
        /// </summary>
        public static long GetDigitalOutputId(long configId)
        {
            VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigStandstill configStandstill = ConfigStandstill.GetDataByConfigurationId(configId);
            if ((configStandstill == null) || (configStandstill.ConfigStandstillDigitalOutputId == null))
            {
                return -1;
            }
            return (long)configStandstill.ConfigStandstillDigitalOutputId;
        }

        public static long GetUnitTimeId(long configId)
        {
            VelleLia.FSIMonitor.ConfigApp.DBModel.ConfigStandstill configStandstill = ConfigStandstill.GetDataByConfigurationId(configId);
            if ((configStandstill == null) || (configStandstill.ConfigStandstillUnitTimeId == null))
            {
                return -1;
            }
            return (long)configStandstill.ConfigStandstillUnitTimeId;
        }

        /// <summary>
        /// Reads the three standstill values from the unit and stores them under configIdTo. Each
        /// read is independent: a failed read sets error to its status code and the method carries
        /// on. The return value is the status of the last failed read, or 0 when all three reads
        /// succeed.
        /// </summary>
        public static int FetchFromUnit(long configIdTo)
        {
            int error = 0;
            // Stillstanderkennung
            // Maximale Bewegung
            int dataStatus = 0;
            int data = 0;
            // The upper bound for the movement comes from ConfigurationStepSetup.GetMaxPosition
            // and the lower bound from MinMaxHandler; both use App.CurrentUnitsStandstillId.
            long maximumMovement = long.MinValue;
            long maxPosition = ConfigurationStepSetup.GetMaxPosition((int)App.CurrentUnitsStandstillId);
            dataStatus = MainWindow.Instance.CurrentSerialCom.GetValue((byte)8, (byte)28, out data);
            if (dataStatus == 0)
            {
                // A value outside the range is dropped without touching the database and without
                // setting error. For example, with a minimum of 0 and a maximum of 500, a read of
                // 600 returns status 0 but leaves the stored maximum movement unchanged.
                if ((data >= MinMaxHandler.GetMin("StandstillMaximumMovement", MinMaxHandler.Units.Position, (int)App.CurrentUnitsStandstillId)) && (data <= maxPosition))
                {
                    maximumMovement = (long)data;
                    ConfigStandstillHandler.SetMaximumMovement(configIdTo, maximumMovement);
                }
            }
            else
            {
                error = dataStatus;
            }
            // Stillstandzeit
            long maximumTimeMovement = long.MinValue;
            dataStatus = MainWindow.Instance.CurrentSerialCom.GetValue((byte)8, (byte)29, out data);
            if (dataStatus == 0)
            {
                // Both time bounds come from MinMaxHandler in the current time unit,
                // App.CurrentUnitsTimeId.
                if ((data >= MinMaxHandler.GetMin("StandstillTimeMovement", MinMaxHandler.Units.Time, (int)App.CurrentUnitsTimeId)) && (data <= MinMaxHandler.GetMax("StandstillTimeMovement", MinMaxHandler.Units.Time, (int)App.CurrentUnitsTimeId)))
                {
                    maximumTimeMovement = data;
                    ConfigStandstillHandler.SetMaximumTimeMovement(configIdTo, maximumTimeMovement);
                }
            }
            else
            {
                error = dataStatus;
            }
            // Stillstand Sensor
            long digitalOutputID = -1;
            dataStatus = MainWindow.Instance.CurrentSerialCom.GetValue((byte)8, (byte)30, out data);
            if (dataStatus == 0)
            {
                // The unit reports the output as a bit code, which is mapped to the database id of
                // a digital output before storing; this value is not range-checked.
                digitalOutputID = DigitalOutputsHandler.GetIdByFSIBitCode(data);
                ConfigStandstillHandler.SetDigitalOutputId(configIdTo, digitalOutputID);
            }
            else
            {
                error = dataStatus;
            }
            return error;
        }

        /// <summary>
        /// Writes the standstill values of configIdFrom to the same register numbers, 28 to 30,
        /// that FetchFromUnit reads, but takes them from the ConfigUnit record rather than
        /// ConfigStandstill. As in FetchFromUnit, every write is attempted and the return value is
        /// the last non-zero status, or 0.
        /// </summary>
        public static int SaveToUnit(long configIdFrom)
        {
            int error = 0;
            int status;
            ConfigUnit configUnit = ConfigUnit.GetDataByConfigurationId(configIdFrom);
            status = MainWindow.Instance.CurrentSerialCom.SetValue((byte)136, (byte)28, (uint)configUnit.ConfigUnitStandstillMaximumMovement);
            if (status != 0)
            {
                error = status;
            }
            status = MainWindow.Instance.CurrentSerialCom.SetValue((byte)136, (byte)29, (uint)configUnit.ConfigUnitStandstillMaximumTimeMovement);
            if (status != 0)
            {
                error = status;
            }
            status = MainWindow.Instance.CurrentSerialCom.SetValue((byte)136, (byte)30, (uint)configUnit.ConfigUnitStandstillDigitalOutputId);
            if (status != 0)
            {
                error = status;
            }
            return error;
        }
    }
}
