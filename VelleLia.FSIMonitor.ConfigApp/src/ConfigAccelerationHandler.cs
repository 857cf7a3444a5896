/*
 * Keeps the acceleration settings of each configuration in a ConfigAcceleration record found by
 * configuration id, and moves those settings between the database and the connected unit over the
 * serial link. Each setter loads the record, creates one if none exists, changes one field and
 * saves at once. Each getter returns the stored field, or a fallback value when the record or the
 * field is missing. FetchFromUnit reads nine numbered values from the unit, checks the limits
 * against a range, maps bit codes to output and input ids, and stores the results through the
 * setters. SaveToUnit writes eight values from the ConfigUnit record of a configuration to the
 * unit. Both return 0, or the error code of the last serial call that failed, and they keep going
 * after a failure.
 */
using System;
using System.Data.Entity;
using VelleLia.FSIMonitor.ConfigApp.DBModel;
using VelleLia.FSIMonitor.Common;
using VelleLia.FSIMonitor.SerialCom;

namespace VelleLia.FSIMonitor.ConfigApp
{
	/// <summary>
	/// Stateless static helpers. Each call makes its own lookup through
	/// ConfigAcceleration.GetDataByConfigurationId, so setting several fields costs one lookup and
	/// one Save per field.
	/// </summary>
	class ConfigAccelerationHandler
	{
		#region Set

		/// <summary>
		/// Create-or-update for a single field, the same pattern as every setter below. With no
		/// record for configId, a new one is saved that holds only the configuration id, this field
		/// and ConfigAccId = -1; every other field keeps its default. Otherwise only this field of
		/// the existing record changes.
		/// </summary>
		public static void SetCounts(long configId , long value)
		{
			ConfigAcceleration tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null)
			{
				// The object initializer sets just this field, so a record created here starts
				// with the other acceleration fields unset, and the getters return their fallback
				// values for those fields.
				ConfigAcceleration newEntry = new ConfigAcceleration() { ConfigAccId = -1, ConfigAccConfigurationId = configId, ConfigAccCounts = value };
				newEntry.Save();
				return;
			}

			tmp.ConfigAccCounts = value;
			tmp.Save();
		}

		/// <summary>
		/// FetchFromUnit does not call the rotation, vertical or horizontal id setters; their
		/// values come only from other callers of this class.
		/// </summary>
		public static void Set1DirectionRotationId(long configId, long rotationId)
		{
			ConfigAcceleration tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null)
			{
				ConfigAcceleration newEntry = new ConfigAcceleration() { ConfigAccId = -1, ConfigAccConfigurationId = configId, ConfigAcc1DirectionRotationId = rotationId };
				newEntry.Save();
				return;
			}

			tmp.ConfigAcc1DirectionRotationId = rotationId;
			tmp.Save();
		}

		public static void Set2DirectionRotationId(long configId , long rotationId)
		{
			ConfigAcceleration tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null)
			{
				ConfigAcceleration newEntry = new ConfigAcceleration() { ConfigAccId = -1, ConfigAccConfigurationId = configId, ConfigAcc2DirectionRotationId = rotationId };
				newEntry.Save();
				return;
			}

			tmp.ConfigAcc2DirectionRotationId = rotationId;
			tmp.Save();
		}

		public static void Set1DirectionVerticalId(long configId, long verticalId)
		{
			ConfigAcceleration tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null)
			{
				ConfigAcceleration newEntry = new ConfigAcceleration() { ConfigAccId = -1, ConfigAccConfigurationId = configId, ConfigAcc1DirectionVerticalId = verticalId };
				newEntry.Save();
				return;
			}

			tmp.ConfigAcc1DirectionVerticalId = verticalId;
			tmp.Save();
		}

		public static void Set2DirectionVerticalId(long configId, long verticalId)
		{
			ConfigAcceleration tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null)
			{
				ConfigAcceleration newEntry = new ConfigAcceleration() { ConfigAccId = -1, ConfigAccConfigurationId = configId, ConfigAcc2DirectionVerticalId = verticalId };
				newEntry.Save();
				return;
			}

			tmp.ConfigAcc2DirectionVerticalId = verticalId;
			tmp.Save();
		}

		public static void Set1DirectionHorizontalId(long configId , long horizontalId)
		{
			var tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null)
			{
				ConfigAcceleration newEntry = new ConfigAcceleration() { ConfigAccId = -1, ConfigAccConfigurationId = configId, ConfigAcc1DirectionHorizontalId = horizontalId };
				newEntry.Save();
				return;
			}

			tmp.ConfigAcc1DirectionHorizontalId = horizontalId;
			tmp.Save();
		}

		public static void Set2DirectionHorizontalId(long configId, long horizontalId)
		{
			var tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null)
			{
				ConfigAcceleration newEntry = new ConfigAcceleration() { ConfigAccId = -1, ConfigAccConfigurationId = configId, ConfigAcc2DirectionHorizontalId = horizontalId };
				newEntry.Save();
				return;
			}

			tmp.ConfigAcc2DirectionHorizontalId = horizontalId;
			tmp.Save();
		}

		/// <summary>
		/// FetchFromUnit calls this with whether bit 31 of the first direction value is set, so the
		/// flag matches the value it stores through Set1DirectionValue.
		/// </summary>
		public static void Set1DirectionIsSet(long configId, Boolean value)
		{
			var tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null)
			{
				ConfigAcceleration newEntry = new ConfigAcceleration() { ConfigAccId = -1, ConfigAccConfigurationId = configId, ConfigAcc1DirectionIsSet = value };
				newEntry.Save();
				return;
			}

			tmp.ConfigAcc1DirectionIsSet = value;
			tmp.Save();
		}

		public static void Set2DirectionIsSet(long configId, Boolean value)
		{
			var tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null)
			{
				ConfigAcceleration newEntry = new ConfigAcceleration() { ConfigAccId = -1, ConfigAccConfigurationId = configId, ConfigAcc2DirectionIsSet = value };
				newEntry.Save();
				return;
			}

			tmp.ConfigAcc2DirectionIsSet = value;
			tmp.Save();
		}

		/// <summary>
		/// FetchFromUnit stores the raw int it reads from the unit here, with bit 31 included, so
		/// the flag bit is part of the saved number.
		/// </summary>
		public static void Set1DirectionValue(long configId, long value)
		{
			var tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null)
			{
				ConfigAcceleration newEntry = new ConfigAcceleration() { ConfigAccId = -1, ConfigAccConfigurationId = configId, ConfigAcc1DirectionValue = value };
				newEntry.Save();
				return;
			}

			tmp.ConfigAcc1DirectionValue = value;
			tmp.Save();
		}

		public static void Set2DirectionValue(long configId, long value)
		{
			var tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null)
			{
				ConfigAcceleration newEntry = new ConfigAcceleration() { ConfigAccId = -1, ConfigAccConfigurationId = configId, ConfigAcc2DirectionValue = value };
				newEntry.Save();
				return;
			}

			tmp.ConfigAcc2DirectionValue = value;
			tmp.Save();
		}

		/// <summary>
		/// Limits with prefix 0 come from unit values 63 and 64, and limits with prefix 1 from 66
		/// and 67. FetchFromUnit saves 0 for them when acceleration is off.
		/// </summary>
		public static void Set0AccelerationLimit1(long configId , long value)
		{
			var tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null)
			{
				ConfigAcceleration newEntry = new ConfigAcceleration() { ConfigAccId = -1, ConfigAccConfigurationId = configId, ConfigAcc0AccelerationLimit1 = value };
				newEntry.Save();
				return;
			}

			tmp.ConfigAcc0AccelerationLimit1 = value;
			tmp.Save();
		}

		public static void Set0AccelerationLimit2(long configId, long value)
		{
			var tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null)
			{
				ConfigAcceleration newEntry = new ConfigAcceleration() { ConfigAccId = -1, ConfigAccConfigurationId = configId, ConfigAcc0AccelerationLimit2 = value };
				newEntry.Save();
				return;
			}

			tmp.ConfigAcc0AccelerationLimit2 = value;
			tmp.Save();
		}

		public static void Set1AccelerationLimit1(long configId, long value)
		{
			var tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null)
			{
				ConfigAcceleration newEntry = new ConfigAcceleration() { ConfigAccId = -1, ConfigAccConfigurationId = configId, ConfigAcc1AccelerationLimit1 = value };
				newEntry.Save();
				return;
			}

			tmp.ConfigAcc1AccelerationLimit1 = value;
			tmp.Save();
		}

		public static void Set1AccelerationLimit2(long configId, long value)
		{
			var tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null)
			{
				ConfigAcceleration newEntry = new ConfigAcceleration() { ConfigAccId = -1, ConfigAccConfigurationId = configId, ConfigAcc1AccelerationLimit2 = value };
				newEntry.Save();
				return;
			}

			tmp.ConfigAcc1AccelerationLimit2 = value;
			tmp.Save();
		}

		/// <summary>
		/// FetchFromUnit sets output id 0 from unit value 65 and output id 1 from value 70. Both
		/// are stored even when the bit code lookup yields no positive id.
		/// </summary>
		public static void Set0DigitalOutputId(long configId , long outputId)
		{
			var tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null)
			{
				ConfigAcceleration newEntry = new ConfigAcceleration() { ConfigAccId = -1, ConfigAccConfigurationId = configId, ConfigAcc0DigitalOutputId = outputId };
				newEntry.Save();
				return;
			}

			tmp.ConfigAcc0DigitalOutputId = outputId;
			tmp.Save();
		}

		public static void Set1DigitalOutputId(long configId, long outputId)
		{
			var tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null)
			{
				ConfigAcceleration newEntry = new ConfigAcceleration() { ConfigAccId = -1, ConfigAccConfigurationId = configId, ConfigAcc1DigitalOutputId = outputId };
				newEntry.Save();
				return;
			}

			tmp.ConfigAcc1DigitalOutputId = outputId;
			tmp.Save();
		}

		/// <summary>
		/// This input id decides in FetchFromUnit whether the prefix 1 limits keep the value read
		/// from the unit or are forced to 0.
		/// </summary>
		public static void Set1DigitalInputId(long configId, long inputId)
		{
			var tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null)
			{
				ConfigAcceleration newEntry = new ConfigAcceleration() { ConfigAccId = -1, ConfigAccConfigurationId = configId, ConfigAcc1DigitalInputId = inputId };
				newEntry.Save();
				return;
			}

			tmp.ConfigAcc1DigitalInputId = inputId;
			tmp.Save();
		}


		#endregion Set

		#region Get

		/// <summary>
		/// Returns -1 when there is no record or the count is null, so a stored -1 reads the same
		/// as a missing count. FetchFromUnit only ever stores 0 or 1 here.
		/// </summary>
		public static long GetCounts(long configId)
		{
			ConfigAcceleration tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null || tmp.ConfigAccCounts == null)
			{
				return -1;
			}

			return tmp.ConfigAccCounts.Value;
		}

		public static long Get1DirectionRotationId(long configId)
		{
			ConfigAcceleration tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null || tmp.ConfigAcc1DirectionRotationId == null)
			{
				return -1;
			}

			return tmp.ConfigAcc1DirectionRotationId.Value;
		}

		public static long Get2DirectionRotationId(long configId)
		{
			ConfigAcceleration tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null || tmp.ConfigAcc2DirectionRotationId == null)
			{
				return -1;
			}

			return tmp.ConfigAcc2DirectionRotationId.Value;
		}

		public static long Get1DirectionVerticalId(long configId)
		{
			ConfigAcceleration tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null || tmp.ConfigAcc1DirectionVerticalId == null)
			{
				return -1;
			}

			return tmp.ConfigAcc1DirectionVerticalId.Value;
		}

		public static long Get2DirectionVerticalId(long configId)
		{
			ConfigAcceleration tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null || tmp.ConfigAcc2DirectionVerticalId == null)
			{
				return -1;
			}

			return tmp.ConfigAcc2DirectionVerticalId.Value;
		}

		public static long Get1DirectionHorizontalId(long configId)
		{
			ConfigAcceleration tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null || tmp.ConfigAcc1DirectionHorizontalId == null)
			{
				return -1;
			}

			return tmp.ConfigAcc1DirectionHorizontalId.Value;
		}

		public static long Get2DirectionHorizontalId(long configId)
		{
			ConfigAcceleration tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null || tmp.ConfigAcc2DirectionHorizontalId == null)
			{
				return -1;
			}

			return tmp.ConfigAcc2DirectionHorizontalId.Value;
		}

		/// <summary>
		/// A missing record or a null flag reads as false, the same as a flag stored as false.
		/// </summary>
		public static Boolean Get1DirectionIsSet(long configId)
		{
			ConfigAcceleration tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null || tmp.ConfigAcc1DirectionIsSet == null)
			{
				return false;
			}

			return tmp.ConfigAcc1DirectionIsSet.Value;
		}

		public static Boolean Get2DirectionIsSet(long configId)
		{
			ConfigAcceleration tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null || tmp.ConfigAcc2DirectionIsSet == null)
			{
				return false;
			}

			return tmp.ConfigAcc2DirectionIsSet.Value;
		}

		/// <summary>
		/// Value and limit getters use long.MinValue as the fallback, where the id getters use -1.
		/// Callers must test for the matching value.
		/// </summary>
		public static long Get1DirectionValue(long configId)
		{
			ConfigAcceleration tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null || tmp.ConfigAcc1DirectionValue == null)
			{
				return long.MinValue;
			}

			return tmp.ConfigAcc1DirectionValue.Value;
		}

		public static long Get2DirectionValue(long configId)
		{
			ConfigAcceleration tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null || tmp.ConfigAcc2DirectionValue == null)
			{
				return long.MinValue;
			}

			return tmp.ConfigAcc2DirectionValue.Value;
		}

		public static long Get0AccelerationLimit1(long configId)
		{
			ConfigAcceleration tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null || tmp.ConfigAcc0AccelerationLimit1 == null)
			{
				return long.MinValue;
			}

			return tmp.ConfigAcc0AccelerationLimit1.Value;
		}

		public static long Get0AccelerationLimit2(long configId)
		{
			ConfigAcceleration tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null || tmp.ConfigAcc0AccelerationLimit2 == null)
			{
				return long.MinValue;
			}

			return tmp.ConfigAcc0AccelerationLimit2.Value;
		}

		public static long Get1AccelerationLimit1(long configId)
		{
			ConfigAcceleration tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null || tmp.ConfigAcc1AccelerationLimit1 == null)
			{
				return long.MinValue;
			}

			return tmp.ConfigAcc1AccelerationLimit1.Value;
		}

		public static long Get1AccelerationLimit2(long configId)
		{
			ConfigAcceleration tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null || tmp.ConfigAcc1AccelerationLimit2 == null)
			{
				return long.MinValue;
			}

			return tmp.ConfigAcc1AccelerationLimit2.Value;
		}

		/// <summary>
		/// The id getters return -1 when the record or the field is missing. FetchFromUnit starts
		/// its local id variables at the same -1.
		/// </summary>
		public static long Get0DigitalOutputId(long configId)
		{
			ConfigAcceleration tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null || tmp.ConfigAcc0DigitalOutputId == null)
			{
				return -1;
			}

			return tmp.ConfigAcc0DigitalOutputId.Value;
		}

		public static long Get1DigitalOutputId(long configId)
		{
			ConfigAcceleration tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null || tmp.ConfigAcc1DigitalOutputId == null)
			{
				return -1;
			}

			return tmp.ConfigAcc1DigitalOutputId.Value;
		}

		public static long Get1DigitalInputId(long configId)
		{
			ConfigAcceleration tmp = ConfigAcceleration.GetDataByConfigurationId(configId);

			if (tmp == null || tmp.ConfigAcc1DigitalInputId == null)
			{
				return -1;
			}

			return tmp.ConfigAcc1DigitalInputId.Value;
		}

		#endregion Get

		#region functions

		/// <summary>
		/// Copies the acceleration settings of the unit into configIdTo, one value at a time
		/// through GetValue(8, n, out tmp). Each value is saved before the next read, so a failure
		/// partway still leaves the earlier fields updated. Order matters: input id 68 is read
		/// before limits 66 and 67 because digInId decides whether those limits are kept.
		/// </summary>
		public static int FetchFromUnit(long configIdTo)
		{
			// Starts at 0 and takes any later serial error. With several failures the last one
			// wins, and the reads after a failure still run.
			int returnValue = 0;
			int serialComError;
			int tmp;

			// Bit 5 of the function value is acceleration. Without it, all four acceleration
			// limits are stored as 0 whatever the unit reports.
			bool isAccelerationActive = ConvertHandler.IsBitSet((int)ConfigSetupHandler.GetFunction(configIdTo), 5);

			// The long.MinValue start only marks that nothing valid was read. A value that is out
			// of range is not saved, so the stored limit keeps its previous value unless
			// acceleration is off.
			long accLimit1 = long.MinValue;
			// One upper bound for all four limits. The lower bound is looked up per limit name in
			// the acceleration unit currently selected in App.
			long maxAcc = ConfigurationStepSetup.GetMaxAcceleration();

			serialComError = MainWindow.Instance.CurrentSerialCom.GetValue(8, 63, out tmp);
			if (serialComError == 0)
			{
				// Both bounds are inclusive. Example: with a minimum of 10 and maxAcc 500, a
				// reading of 500 is saved, while 501 or 9 is skipped and the record stays as it
				// was.
				if ((tmp >= MinMaxHandler.GetMin("AccelerationAccLimit1", MinMaxHandler.Units.Acceleration, App.CurrentUnitsAccelerationId)) &&
					(tmp <= maxAcc))
				{
					accLimit1 = tmp;
					ConfigAccelerationHandler.Set0AccelerationLimit1(configIdTo, accLimit1);
				}

				// This runs after the range check and overrides it, so without acceleration the
				// limit ends up as 0 even if a valid value was saved just before.
				if (!isAccelerationActive)
				{
					accLimit1 = 0;
					ConfigAccelerationHandler.Set0AccelerationLimit1(configIdTo, accLimit1);
				}
			}
			else
			{
				returnValue = serialComError;
			}

			// Same steps as the first limit, for unit value 64. Acceleration being off still
			// forces 0 here, whatever the range check decided.
			long accLimit2 = long.MinValue;
			serialComError = MainWindow.Instance.CurrentSerialCom.GetValue(8, 64, out tmp);
			if (serialComError == 0)
			{
				if ((tmp >= MinMaxHandler.GetMin("AccelerationAccLimit2", MinMaxHandler.Units.Acceleration, App.CurrentUnitsAccelerationId)) &&
					(tmp <= maxAcc))
				{
					accLimit2 = tmp;
					ConfigAccelerationHandler.Set0AccelerationLimit2(configIdTo, accLimit2);
				}

				if (!isAccelerationActive)
				{
					accLimit2 = 0;
					ConfigAccelerationHandler.Set0AccelerationLimit2(configIdTo, accLimit2);
				}
			}
			else
			{
				returnValue = serialComError;
			}

			// Unit value 65 is a bit code. DigitalOutputsHandler turns it into an output id, and
			// that id is saved whatever it turns out to be.
			long digOutId = -1;
			serialComError = MainWindow.Instance.CurrentSerialCom.GetValue(8, 65, out tmp);
			if (serialComError == 0)
			{
				digOutId = DigitalOutputsHandler.GetIdByFSIBitCode(tmp);
				ConfigAccelerationHandler.Set0DigitalOutputId(configIdTo, digOutId);
			}
			else
			{
				returnValue = serialComError;
			}

			// Read before values 66 and 67, because both checks below test digInId. If this read
			// fails, digInId stays -1 and those two limits are forced to 0 whenever their own
			// reads succeed.
			long digInId = -1;
			serialComError = MainWindow.Instance.CurrentSerialCom.GetValue(8, 68, out tmp);
			if (serialComError == 0)
			{
				digInId = DigitalInputsHandler.GetIdByFSIBitCode(tmp);
				ConfigAccelerationHandler.Set1DigitalInputId(configIdTo, digInId);
			}
			else
			{
				returnValue = serialComError;
			}

			// Unit value 66 uses the same lower bound name as the first limit,
			// AccelerationAccLimit1, and the same maxAcc.
			long accLimit1_2 = long.MinValue;
			serialComError = MainWindow.Instance.CurrentSerialCom.GetValue(8, 66, out tmp);
			if (serialComError == 0)
			{
				if ((tmp >= MinMaxHandler.GetMin("AccelerationAccLimit1", MinMaxHandler.Units.Acceleration, App.CurrentUnitsAccelerationId)) &&
					(tmp <= maxAcc))
				{
					accLimit1_2 = tmp;
					ConfigAccelerationHandler.Set1AccelerationLimit1(configIdTo, accLimit1_2);
				}

				// Without acceleration, or when no digital input id greater than 0 was found, this
				// limit is forced to 0.
				if (!isAccelerationActive || digInId <= 0)
				{
					accLimit1_2 = 0;
					ConfigAccelerationHandler.Set1AccelerationLimit1(configIdTo, accLimit1_2);
				}
			}
			else
			{
				returnValue = serialComError;
			}

			// Unit value 67 follows the same rule as 66: it becomes 0 when acceleration is off or
			// when digInId is 0 or less, even after a valid value was saved just before.
			long accLimit2_2 = long.MinValue;
			serialComError = MainWindow.Instance.CurrentSerialCom.GetValue(8, 67, out tmp);
			if (serialComError == 0)
			{
				if ((tmp >= MinMaxHandler.GetMin("AccelerationAccLimit2", MinMaxHandler.Units.Acceleration, App.CurrentUnitsAccelerationId)) &&
					(tmp <= maxAcc))
				{
					accLimit2_2 = tmp;
					ConfigAccelerationHandler.Set1AccelerationLimit2(configIdTo, accLimit2_2);
				}

				if (!isAccelerationActive || digInId <= 0)
				{
					accLimit2_2 = 0;
					ConfigAccelerationHandler.Set1AccelerationLimit2(configIdTo, accLimit2_2);
				}
			}
			else
			{
				returnValue = serialComError;
			}

			// Unit value 70 sets the second output id, and whether that id is positive sets
			// Counts. Example: a bit code that maps to id 3 gives Counts 1, and an id of 0 or -1
			// gives Counts 0. If this read fails, Counts is left unchanged.
			long digOutId_2 = -1;
			serialComError = MainWindow.Instance.CurrentSerialCom.GetValue(8, 70, out tmp);
			if (serialComError == 0)
			{
				digOutId_2 = DigitalOutputsHandler.GetIdByFSIBitCode(tmp);
				ConfigAccelerationHandler.Set1DigitalOutputId(configIdTo, digOutId_2);

				if (digOutId_2 > 0)
				{
					ConfigAccelerationHandler.SetCounts(configIdTo, 1);
				}
				else
				{
					ConfigAccelerationHandler.SetCounts(configIdTo, 0);
				}

			}
			else
			{
				returnValue = serialComError;
			}

			// tmp is an int, so when bit 31 is set the value is negative once widened to long, and
			// that negative number is what Set1DirectionValue stores. The IsSet flag then records
			// the bit on its own.
			serialComError = MainWindow.Instance.CurrentSerialCom.GetValue(8, 80, out tmp);
			if (serialComError == 0)
			{
				ConfigAccelerationHandler.Set1DirectionValue(configIdTo, tmp);
				if (ConvertHandler.IsBitSet(tmp, 31))
				{
					ConfigAccelerationHandler.Set1DirectionIsSet(configIdTo, true);
				}
				else
				{
					ConfigAccelerationHandler.Set1DirectionIsSet(configIdTo, false);
				}
			}
			else
			{
				returnValue = serialComError;
			}

			// Unit value 81 is handled the same way for the second direction: the raw value is
			// saved, then the flag is set from bit 31.
			serialComError = MainWindow.Instance.CurrentSerialCom.GetValue(8, 81, out tmp);
			if (serialComError == 0)
			{
				ConfigAccelerationHandler.Set2DirectionValue(configIdTo, tmp);
				if (ConvertHandler.IsBitSet(tmp, 31))
				{
					ConfigAccelerationHandler.Set2DirectionIsSet(configIdTo, true);
				}
				else
				{
					ConfigAccelerationHandler.Set2DirectionIsSet(configIdTo, false);
				}
			}
			else
			{
				returnValue = serialComError;
			}

			// Returns 0 only if all nine reads succeeded; any non-zero code means at least one
			// field was not updated from the unit.
			return returnValue;
		}

		/// <summary>
		/// Writes the acceleration settings of configIdFrom to the unit through SetValue(136, n,
		/// value), for n from 63 to 70. The source is the ConfigUnit record, not
		/// ConfigAcceleration. The record must exist and each of the eight fields must have a
		/// value: a null record throws NullReferenceException, and a null field throws
		/// InvalidOperationException from Nullable.Value, possibly after earlier values were
		/// already sent.
		/// </summary>
		public static int SaveToUnit(long configIdFrom)
		{
			// Same error rule as FetchFromUnit: every write is tried, and the last non-zero code
			// is returned.
			int returnValue = 0;
			ConfigUnit confUnitData = ConfigUnit.GetDataByConfigurationId(configIdFrom);

			int serialComError;

			// The long to uint cast is unchecked by default, so a negative value wraps around. For
			// example, -1 is sent as 4294967295.
			serialComError = MainWindow.Instance.CurrentSerialCom.SetValue(136, 63, (uint)confUnitData.ConfigUnitAcceleration0SpeedLimit1.Value);
			if (serialComError != 0)
			{
				returnValue = serialComError;
			}

			serialComError = MainWindow.Instance.CurrentSerialCom.SetValue(136, 64, (uint)confUnitData.ConfigUnitAcceleration0SpeedLimit2.Value);
			if (serialComError != 0)
			{
				returnValue = serialComError;
			}

			serialComError = MainWindow.Instance.CurrentSerialCom.SetValue(136, 65, (uint)confUnitData.ConfigUnitAcceleration0DigitalOutputId.Value);
			if (serialComError != 0)
			{
				returnValue = serialComError;
			}

			serialComError = MainWindow.Instance.CurrentSerialCom.SetValue(136, 66, (uint)confUnitData.ConfigUnitAcceleration1SpeedLimit1.Value);
			if (serialComError != 0)
			{
				returnValue = serialComError;
			}

			serialComError = MainWindow.Instance.CurrentSerialCom.SetValue(136, 67, (uint)confUnitData.ConfigUnitAcceleration1SpeedLimit2.Value);
			if (serialComError != 0)
			{
				returnValue = serialComError;
			}

			// Value 68 is written before 69 and 70, here as in the numeric order. FetchFromUnit
			// reads 68 early because the prefix 1 limits depend on it.
			serialComError = MainWindow.Instance.CurrentSerialCom.SetValue(136, 68, (uint)confUnitData.ConfigUnitAcceleration1DigitalInputId.Value);
			if (serialComError != 0)
			{
				returnValue = serialComError;
			}

			// Value 69 is written but has no counterpart in FetchFromUnit, so the unit's setting
			// for it is never copied back into a configuration.
			serialComError = MainWindow.Instance.CurrentSerialCom.SetValue(136, 69, (uint)confUnitData.ConfigUnitAcceleration1SelectMethod.Value);
			if (serialComError != 0)
			{
				returnValue = serialComError;
			}

			serialComError = MainWindow.Instance.CurrentSerialCom.SetValue(136, 70, (uint)confUnitData.ConfigUnitAcceleration1DigitalOutputId.Value);
			if (serialComError != 0)
			{
				returnValue = serialComError;
			}

			return returnValue;
		}

		#endregion functions		
	}
}
