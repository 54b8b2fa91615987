/*
 * Saves a device's settings to an encrypted file and writes them back later, running each long
 * operation on its own worker thread. Backup starts BackupThread, which reads the following
 * through the raw command object into the shared BackupData, marking each item valid or not: the
 * inventory, the DAC, eight DAC settings, the accuracy, ten EEPROM blocks and five PID sets.
 * SaveBackupToFile then serializes, encrypts and writes the data. Restore reads, decrypts and
 * parses a file on the caller's thread, asks the confirm delegate when any item is invalid, then
 * starts RestoreThread to send only the valid items. Progress and completion go out through events
 * raised from the worker thread, and IsRunning stops a second operation from starting while one is
 * alive.
 */
using System.Collections.Generic;
using System.Threading;
using System.IO;

using CYMETRA;

namespace LogicalCesiumFamily
{
    /// <summary>
    /// Holds one BackupData instance for its whole lifetime, and both backups and restores work on
    /// that same object.
    /// </summary>
    public class BackupRestore : IBackupRestore
    {
        /// <summary>
        /// Called with the lines naming the items not correctly backed up, followed by a closing
        /// question. Returning false cancels the restore before any command is sent.
        /// </summary>
        public delegate bool DelConfirmContinue(List<string> msg);

        /// <summary>
        /// May be null, in which case Restore goes ahead with the valid items without asking.
        /// </summary>
        private DelConfirmContinue dConfirmContinue;
        /// <summary>
        /// Built in the constructor from the model, comm link, user mode and log. Every device read
        /// and write in both threads goes through it.
        /// </summary>
        private IRawCommand rawCmd;
        /// <summary>
        /// Shared by BackupThread, Restore and RestoreThread. Item values are replaced only on a
        /// successful read, while every valid flag is rewritten on every backup.
        /// </summary>
        private BackupData bkpData;

        /// <summary>
        /// The most recently started worker, kept after it ends so that IsRunning can refuse
        /// overlapping operations.
        /// </summary>
        private Thread thread;

        /// <summary>
        /// These events are raised from the worker thread, not the caller's, so handlers that touch
        /// UI must marshal back themselves.
        /// </summary>
        public event BackupFinishedEventHandler BackupFinished;
        public event RestoreFinishedEventHandler RestoreFinished;
        /// <summary>
        /// Carries a status text and a whole percentage. Both threads raise it before each device
        /// command.
        /// </summary>
        public event BackupRestoreProgressionEventHandler Progression;

        public BackupRestore(IModel model, ICMCom comm, eUserMode userMode, IDebugLog debugLog, DelConfirmContinue dConfirmContinue)
        {
            this.dConfirmContinue = dConfirmContinue;

            rawCmd = new RawCommand(model, comm, userMode, debugLog);
            bkpData = new BackupData();
        }

        /// <summary>
        /// True only while the last started worker thread is still alive. Backup and Restore both
        /// check it before doing anything.
        /// </summary>
        public bool IsRunning
        {
            get
            {
                return thread != null && thread.IsAlive;
            }
        }

        //---------------------------------------------------------------------------------
        //
        // Backup

        public bool Backup(string filePath)
        {
            // Returning true only means the thread was started. The actual outcome arrives later
            // through BackupFinished.
            if (IsRunning)
                return false;

            thread = new Thread(BackupThread);
            thread.Name = "Backup";
            // The path travels as the thread's object argument and is cast back at the top of
            // BackupThread.
            thread.Start(filePath);

            return true;
        }

        //---------------------------------------------------------------------------------
        //
        // Thread Backup

        private void BackupThread(object obj)
        {
            string filePath = (string)obj;

            // Collects one message per failed item, in reading order. It is handed to
            // BackupFinished whatever the outcome.
            List<string> errors = new List<string>();
            string[] tabStr;
            string str;
            int i;

            // Progress uses 26 equal steps. The first report is 0, then progTotal starts at one
            // step (3.85, shown as 3) and grows by one step before each DAC setting, the accuracy,
            // each EEPROM block and each PID. The last PID is therefore shown as 96, before the
            // save reports 100.
            float progAdvance = 3.8461537f; // 100% / 26.
            float progTotal = progAdvance;

            // Every item below follows the same pattern. A failed or empty read adds a message to
            // errors and clears its valid flag, and the backup carries on with the next item
            // instead of stopping.
            Progression(this, new BackupRestoreEventArgs("Backup in progress...", 0));

            // InitializeSystemInventory.

            CmdResult cmdRes = rawCmd.RetrieveInventory(out tabStr);

            // A NoError result with a null array still counts as a failure. NoError has no case in
            // the switch, so it is logged as Unknown Error.
            if (cmdRes.ErrorCode == eResult.NoError && tabStr != null)
            {
                bkpData.Inventory = tabStr;
                bkpData.ValidInventory = true;
            }
            else
            {
                switch (cmdRes.ErrorCode)
                {
                    case eResult.ParameterError: errors.Add("Reading Inventory, Parameter Error !"); break;
                    case eResult.SyntaxError: errors.Add("Reading Inventory, Syntax Error !"); break;
                    case eResult.Timeout: errors.Add("Reading Inventory, Timeout !"); break;
                    case eResult.UnknownCommand: errors.Add("Reading Inventory, Unknown Command !"); break;
                    default: errors.Add("Reading Inventory, Unknown Error !"); break;
                }

                // The previously stored Inventory is left as it was, and only the flag marks it as
                // unusable.
                bkpData.ValidInventory = false;
            }

            //------------

            Progression(this, new BackupRestoreEventArgs("Backup in progress...", (int)progTotal));

            cmdRes = rawCmd.RetrieveDac(out tabStr);

            if (cmdRes.ErrorCode == eResult.NoError && tabStr != null)
            {
                bkpData.Dac = tabStr;
                bkpData.ValidDac = true;
            }
            else
            {
                switch (cmdRes.ErrorCode)
                {
                    case eResult.ParameterError: errors.Add("Reading DAC, Parameter Error !"); break;
                    case eResult.SyntaxError: errors.Add("Reading DAC, Syntax Error !"); break;
                    case eResult.Timeout: errors.Add("Reading DAC, Timeout !"); break;
                    case eResult.UnknownCommand: errors.Add("Reading DAC, Unknown Command !"); break;
                    default: errors.Add("Reading DAC, Unknown Error !"); break;
                }

                bkpData.ValidDac = false;
            }

            //------------

            for (i = 0; i < 8; i++)
            {
                progTotal += progAdvance;
                Progression(this, new BackupRestoreEventArgs("Backup in progress...", (int)progTotal));

                // Device slots are 1-based, so array index i maps to setting i + 1. DacSettings
                // and ValidDacSettings must hold at least eight entries.
                cmdRes = rawCmd.RetrieveDacSettings(i + 1, out str);

                if (cmdRes.ErrorCode == eResult.NoError && str != null)
                {
                    bkpData.DacSettings[i] = str;
                    bkpData.ValidDacSettings[i] = true;
                }
                else
                {
                    switch (cmdRes.ErrorCode)
                    {
                        // Messages carry the 1-based number, so a timeout at index 2 yields the
                        // text for DAC Settings 3.
                        case eResult.ParameterError: errors.Add(Utilities.Format("Reading DAC Settings {0}, Parameter Error !", i + 1)); break;
                        case eResult.SyntaxError: errors.Add(Utilities.Format("Reading DAC Settings {0}, Syntax Error !", i + 1)); break;
                        case eResult.Timeout: errors.Add(Utilities.Format("Reading DAC Settings {0}, Timeout !", i + 1)); break;
                        case eResult.UnknownCommand: errors.Add(Utilities.Format("Reading DAC Settings {0}, Unknown Command !", i + 1)); break;
                        default: errors.Add(Utilities.Format("Reading DAC Settings {0}, Unknown Error !", i + 1)); break;
                    }

                    bkpData.ValidDacSettings[i] = false;
                }
            }

            //------------

            progTotal += progAdvance;
            Progression(this, new BackupRestoreEventArgs("Backup in progress...", (int)progTotal));

            cmdRes = rawCmd.RetrieveAccuracy(out str);

            if (cmdRes.ErrorCode == eResult.NoError && str != null)
            {
                bkpData.Accuracy = str;
                bkpData.ValidAccuracy = true;
            }
            else
            {
                switch (cmdRes.ErrorCode)
                {
                    case eResult.ParameterError: errors.Add("Reading Accuracy, Parameter Error !"); break;
                    case eResult.SyntaxError: errors.Add("Reading Accuracy, Syntax Error !"); break;
                    case eResult.Timeout: errors.Add("Reading Accuracy, Timeout !"); break;
                    case eResult.UnknownCommand: errors.Add("Reading Accuracy, Unknown Command !"); break;
                    default: errors.Add("Reading Accuracy, Unknown Error !"); break;
                }

                bkpData.ValidAccuracy = false;
            }

            //------------

            for (i = 0; i < 10; i++)
            {
                progTotal += progAdvance;
                Progression(this, new BackupRestoreEventArgs("Backup in progress...", (int)progTotal));

                // The ten EEPROM blocks are also 1-based on the device: index 0 is block 1 and
                // index 9 is block 10. Eeprom and ValidEeprom need at least ten entries.
                cmdRes = rawCmd.RetrieveEEPROM(i + 1, out str);

                if (cmdRes.ErrorCode == eResult.NoError && str != null)
                {
                    bkpData.Eeprom[i] = str;
                    bkpData.ValidEeprom[i] = true;
                }
                else
                {
                     switch (cmdRes.ErrorCode)
                    {
                        case eResult.ParameterError: errors.Add(Utilities.Format("Reading EEPROM {0}, Parameter Error !", i + 1)); break;
                        case eResult.SyntaxError: errors.Add(Utilities.Format("Reading EEPROM {0}, Syntax Error !", i + 1)); break;
                        case eResult.Timeout: errors.Add(Utilities.Format("Reading EEPROM {0}, Timeout !", i + 1)); break;
                        case eResult.UnknownCommand: errors.Add(Utilities.Format("Reading EEPROM {0}, Unknown Command !", i + 1)); break;
                        default: errors.Add(Utilities.Format("Reading EEPROM {0}, Unknown Error !", i + 1)); break;
                    }

                    bkpData.ValidEeprom[i] = false;
                }
            }

            //------------

            progTotal += progAdvance;
            Progression(this, new BackupRestoreEventArgs("Backup in progress...", (int)progTotal));

            // The five PID sets are read one after another with the same method, differing only in
            // the ePid selector. Each result array goes to its own field and flag.
            cmdRes = rawCmd.RetrievePid(ePid.CFieldCoarseTuning, out tabStr);

            if (cmdRes.ErrorCode == eResult.NoError && tabStr != null)
            {
                bkpData.PidCFieldCoarseTuning = tabStr;
                bkpData.ValidPidCFieldCoarseTuning = true;
            }
            else
            {
                switch (cmdRes.ErrorCode)
                {
                    case eResult.ParameterError: errors.Add("Reading Pid C-Field Coarse Tuning, Parameter Error !"); break;
                    case eResult.SyntaxError: errors.Add("Reading Pid C-Field Coarse Tuning, Syntax Error !"); break;
                    case eResult.Timeout: errors.Add("Reading Pid C-Field Coarse Tuning, Timeout !"); break;
                    case eResult.UnknownCommand: errors.Add("Reading Pid C-Field Coarse Tuning, Unknown Command !"); break;
                    default: errors.Add("Reading Pid C-Field Coarse Tuning, Unknown Error !"); break;
                }

                bkpData.ValidPidCFieldCoarseTuning = false;
            }

            //------------

            progTotal += progAdvance;
            Progression(this, new BackupRestoreEventArgs("Backup in progress...", (int)progTotal));

            cmdRes = rawCmd.RetrievePid(ePid.CFieldLocked, out tabStr);

            if (cmdRes.ErrorCode == eResult.NoError && tabStr != null)
            {
                bkpData.PidCFieldLocked = tabStr;
                bkpData.ValidPidCFieldLocked = true;
            }
            else
            {
                switch (cmdRes.ErrorCode)
                {
                    case eResult.ParameterError: errors.Add("Reading Pid C-Field Locked, Parameter Error !"); break;
                    case eResult.SyntaxError: errors.Add("Reading Pid C-Field Locked, Syntax Error !"); break;
                    case eResult.Timeout: errors.Add("Reading Pid C-Field Locked, Timeout !"); break;
                    case eResult.UnknownCommand: errors.Add("Reading Pid C-Field Locked, Unknown Command !"); break;
                    default: errors.Add("Reading Pid C-Field Locked, Unknown Error !"); break;
                }

                bkpData.ValidPidCFieldLocked = false;
            }

            //------------

            progTotal += progAdvance;
            Progression(this, new BackupRestoreEventArgs("Backup in progress...", (int)progTotal));

            cmdRes = rawCmd.RetrievePid(ePid.MELocked, out tabStr);

            if (cmdRes.ErrorCode == eResult.NoError && tabStr != null)
            {
                bkpData.PidMELocked = tabStr;
                bkpData.ValidPidMELocked = true;
            }
            else
            {
                switch (cmdRes.ErrorCode)
                {
                    case eResult.ParameterError: errors.Add("Reading Pid ME Locked, Parameter Error !"); break;
                    case eResult.SyntaxError: errors.Add("Reading Pid ME Locked, Syntax Error !"); break;
                    case eResult.Timeout: errors.Add("Reading Pid ME Locked, Timeout !"); break;
                    case eResult.UnknownCommand: errors.Add("Reading Pid ME Locked, Unknown Command !"); break;
                    default: errors.Add("Reading Pid ME Locked, Unknown Error !"); break;
                }

                bkpData.ValidPidMELocked = false;
            }

            //------------

            progTotal += progAdvance;
            Progression(this, new BackupRestoreEventArgs("Backup in progress...", (int)progTotal));

            cmdRes = rawCmd.RetrievePid(ePid.OcxoCoarseTuning, out tabStr);

            if (cmdRes.ErrorCode == eResult.NoError && tabStr != null)
            {
                bkpData.PidOcxoCoarseTuning = tabStr;
                bkpData.ValidPidOcxoCoarseTuning = true;
            }
            else
            {
                switch (cmdRes.ErrorCode)
                {
                    case eResult.ParameterError: errors.Add("Reading Pid OCXO Coarse Tuning, Parameter Error !"); break;
                    case eResult.SyntaxError: errors.Add("Reading Pid OCXO Coarse Tuning, Syntax Error !"); break;
                    case eResult.Timeout: errors.Add("Reading Pid OCXO Coarse Tuning, Timeout !"); break;
                    case eResult.UnknownCommand: errors.Add("Reading Pid OCXO Coarse Tuning, Unknown Command !"); break;
                    default: errors.Add("Reading Pid OCXO Coarse Tuning, Unknown Error !"); break;
                }

                bkpData.ValidPidOcxoCoarseTuning = false;
            }

            //------------

            progTotal += progAdvance;
            Progression(this, new BackupRestoreEventArgs("Backup in progress...", (int)progTotal));

            cmdRes = rawCmd.RetrievePid(ePid.OcxoLocked, out tabStr);

            if (cmdRes.ErrorCode == eResult.NoError && tabStr != null)
            {
                bkpData.PidOcxoLocked = tabStr;
                bkpData.ValidPidOcxoLocked = true;
            }
            else
            {
                switch (cmdRes.ErrorCode)
                {
                    case eResult.ParameterError: errors.Add("Reading Pid OCXO Locked, Parameter Error !"); break;
                    case eResult.SyntaxError: errors.Add("Reading Pid OCXO Locked, Syntax Error !"); break;
                    case eResult.Timeout: errors.Add("Reading Pid OCXO Locked, Timeout !"); break;
                    case eResult.UnknownCommand: errors.Add("Reading Pid OCXO Locked, Unknown Command !"); break;
                    default: errors.Add("Reading Pid OCXO Locked, Unknown Error !"); break;
                }

                bkpData.ValidPidOcxoLocked = false;
            }

            //------------

            Progression(this, new BackupRestoreEventArgs("Saving Backup file...", 100));

            // A failed save overrides the data check and reports false. Otherwise success depends
            // on IsAllDataValid, so a file can be written while the backup is still reported as
            // not fully valid, with errors listing the reads that failed.
            if (SaveBackupToFile(filePath))
                BackupFinished(this, new BackupRestoreEventArgs(bkpData.IsAllDataValid, errors));
            else
                BackupFinished(this, new BackupRestoreEventArgs(false, errors));
        }

        // Save Backup File.

        private bool SaveBackupToFile(string filePath)
        {
            // Key and IV are assigned on CryptoString before every encrypt or decrypt. Restore and
            // GetInformations assign the same bytes, so they read with the settings this save
            // used.
            byte[] crKey = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            CryptoString.Key = crKey;
            CryptoString.IV = crKey;

            // An empty serialization aborts before any file is created or overwritten.
            string getData = bkpData.DataToString();
            if (string.IsNullOrEmpty(getData))
                return false;

            string enc = CryptoString.Encrypt(getData);
            if (string.IsNullOrEmpty(enc))
                return false;

            try
            {
                // StreamWriter with a path creates the file or truncates an existing one, so an
                // earlier backup at the same path is replaced. Any I/O exception becomes a false
                // result.
                using (StreamWriter sw = new StreamWriter(filePath))
                {
                    sw.Write(enc);
                }
            }
            catch (System.Exception)
            {
                return false;
            }

            return true;
        }

        //---------------------------------------------------------------------------------
        //
        // Restore

        public bool Restore(string filePath)
        {
            // Reading, decrypting, parsing and the confirmation prompt all happen on the caller's
            // thread. Only the sending of commands runs on the worker.
            if (IsRunning)
                return false;

            byte[] crKey = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            CryptoString.Key = crKey;
            CryptoString.IV = crKey;

            // Reading Backup File.

            string rdEnc = string.Empty;
            // Open or read failures return false. No event is raised for these early exits, so
            // only the return value tells the caller.
            try
            {
                using (StreamReader sr = new StreamReader(filePath))
                {
                    rdEnc = sr.ReadToEnd();
                }
            }
            catch (System.Exception)
            {
                return false;
            }

            if (string.IsNullOrEmpty(rdEnc))
                return false;

            // A decrypt that yields nothing is treated the same as an unreadable file.
            string rdStr = CryptoString.Decrypt(rdEnc);

            if (string.IsNullOrEmpty(rdStr))
                return false;

            // Parsing targets the shared bkpData, the same object RestoreThread later reads, and
            // it happens before the prompt.
            if (!bkpData.StringToData(rdStr))
                return false;

            // Ask user is ok to continue.

            bool isValidAll = true;
            // The heading and the blank line are always added, but the list is shown only if an
            // item follows them. For example, a file with only EEPROM 4 invalid yields the
            // heading, a blank, EEPROM 4, a blank and the question.
            List<string> ls = new List<string>();
            ls.Add("The following settings have not been correctly backuped");
            ls.Add("");

            if (!bkpData.ValidAccuracy)
            {
                ls.Add("Accuracy");
                isValidAll = false;
            }

            if (!bkpData.ValidDac)
            {
                ls.Add("DAC");
                isValidAll = false;
            }

            for (int i = 0; i < 8; i++)
            {
                if (!bkpData.ValidDacSettings[i])
                {
                    ls.Add(Utilities.Format("DAC Settings {0}", i + 1));
                    isValidAll = false;
                }
            }

            for (int i = 0; i < 10; i++)
            {
                if (!bkpData.ValidEeprom[i])
                {
                    ls.Add(Utilities.Format("EEPROM {0}", i + 1));
                    isValidAll = false;
                }
            }

            if (!bkpData.ValidInventory)
            {
                ls.Add("Inventory");
                isValidAll = false;
            }

            if (!bkpData.ValidPidCFieldCoarseTuning)
            {
                ls.Add("Pid C-Field Coarse Tuning");
                isValidAll = false;
            }

            if (!bkpData.ValidPidCFieldLocked)
            {
                ls.Add("Pid C-Field Locked");
                isValidAll = false;
            }

            if (!bkpData.ValidPidMELocked)
            {
                ls.Add("Pid ME Locked");
                isValidAll = false;
            }

            if (!bkpData.ValidPidOcxoCoarseTuning)
            {
                ls.Add("Pid OCXO Coarse Tuning");
                isValidAll = false;
            }

            if (!bkpData.ValidPidOcxoLocked)
            {
                ls.Add("Pid OCXO Locked");
                isValidAll = false;
            }

            if (!isValidAll)
            {
                ls.Add("");
                ls.Add("Do you want to restore only the valid settings ?");

                // With no delegate the restore goes ahead. A delegate returning true also goes
                // ahead, and then only items whose flag is set are sent.
                if (dConfirmContinue != null && !dConfirmContinue(ls))
                    return false;
            }

            //-----------------

            thread = new Thread(RestoreThread);
            thread.Name = "Restore";
            // No argument is needed because RestoreThread works from the bkpData filled above.
            thread.Start(null);

            return true;
        }

        //---------------------------------------------------------------------------------
        //
        // Thread Restore

        private void RestoreThread(object obj)
        {
            // Starts true and can only go false. Items skipped because they are invalid do not
            // affect it.
            bool isAllCmdOk = true;

            // Progress uses 31 steps: seven inventory fields, eight DAC settings, ten EEPROM
            // blocks, one extra step after the EEPROM loop and five PID sets. The accuracy command
            // is reported after all 31, close to 100.
            float progAdvance = 3.2258065f; // 100% / 31.
            float progTotal = 0;

            // InitializeSystemInventory.

            if (bkpData.ValidInventory)
            {
                // Only indices 0, 1, 2, 6, 7, 9 and 10 of the stored inventory are sent, so the
                // array must hold at least eleven entries. The other indices hit continue, which
                // also skips the progress step.
                for (int i = 0; i < 11; i++)
                {
                    eInventoryName e = eInventoryName.Na;

                    switch (i)
                    {
                        case 0: e = eInventoryName.Name; break;
                        case 1: e = eInventoryName.ArticleNumber; break;
                        case 2: e = eInventoryName.SerialNumber; break;
                        case 6: e = eInventoryName.DateOfTest; break;
                        case 7: e = eInventoryName.OscillatorType; break;
                        case 9: e = eInventoryName.CesiumType; break;
                        case 10: e = eInventoryName.CesiumSerialNumber; break;
                        default: continue;
                    }

                    Progression(this, new BackupRestoreEventArgs("Restore in progress...", (int)progTotal));

                    if (rawCmd.SendInventory(e, bkpData.Inventory[i]).ErrorCode != eResult.NoError)
                        isAllCmdOk = false;

                    // When the inventory is invalid none of its seven steps are added, so later
                    // reports start lower. For example, the accuracy step then shows about 77
                    // instead of about 100.
                    progTotal += progAdvance;
                }
            }

            //------------

            if (bkpData.ValidDacSettings[0])
            {
                Progression(this, new BackupRestoreEventArgs("Restore in progress...", (int)progTotal));

                // Slot numbers sent to the device are 1-based: entry 0 goes to setting 1, and so
                // on up to entry 7 going to setting 8.
                if (rawCmd.SendDacSettings(1, bkpData.DacSettings[0]).ErrorCode != eResult.NoError)
                    isAllCmdOk = false;
            }

            // This step is added outside the validity check, so an invalid slot still moves the
            // bar forward by one step.
            progTotal += progAdvance;

            if (bkpData.ValidDacSettings[1])
            {
                Progression(this, new BackupRestoreEventArgs("Restore in progress...", (int)progTotal));

                if (rawCmd.SendDacSettings(2, bkpData.DacSettings[1]).ErrorCode != eResult.NoError)
                    isAllCmdOk = false;
            }

            progTotal += progAdvance;

            if (bkpData.ValidDacSettings[2])
            {
                Progression(this, new BackupRestoreEventArgs("Restore in progress...", (int)progTotal));

                if (rawCmd.SendDacSettings(3, bkpData.DacSettings[2]).ErrorCode != eResult.NoError)
                    isAllCmdOk = false;
            }

            progTotal += progAdvance;

            if (bkpData.ValidDacSettings[3])
            {
                Progression(this, new BackupRestoreEventArgs("Restore in progress...", (int)progTotal));

                if (rawCmd.SendDacSettings(4, bkpData.DacSettings[3]).ErrorCode != eResult.NoError)
                    isAllCmdOk = false;
            }

            progTotal += progAdvance;

            if (bkpData.ValidDacSettings[4])
            {
                Progression(this, new BackupRestoreEventArgs("Restore in progress...", (int)progTotal));

                if (rawCmd.SendDacSettings(5, bkpData.DacSettings[4]).ErrorCode != eResult.NoError)
                    isAllCmdOk = false;
            }

            progTotal += progAdvance;

            if (bkpData.ValidDacSettings[5])
            {
                Progression(this, new BackupRestoreEventArgs("Restore in progress...", (int)progTotal));

                if (rawCmd.SendDacSettings(6, bkpData.DacSettings[5]).ErrorCode != eResult.NoError)
                    isAllCmdOk = false;
            }

            progTotal += progAdvance;

            if (bkpData.ValidDacSettings[6])
            {
                Progression(this, new BackupRestoreEventArgs("Restore in progress...", (int)progTotal));

                if (rawCmd.SendDacSettings(7, bkpData.DacSettings[6]).ErrorCode != eResult.NoError)
                    isAllCmdOk = false;
            }

            progTotal += progAdvance;

            if (bkpData.ValidDacSettings[7])
            {
                Progression(this, new BackupRestoreEventArgs("Restore in progress...", (int)progTotal));

                if (rawCmd.SendDacSettings(8, bkpData.DacSettings[7]).ErrorCode != eResult.NoError)
                    isAllCmdOk = false;
            }

            progTotal += progAdvance;

            //------------

            for (int i = 0; i < 10; i++)
            {
                if (bkpData.ValidEeprom[i])
                {
                    Progression(this, new BackupRestoreEventArgs("Restore in progress...", (int)progTotal));

                    // A failing command marks the whole restore as not fully successful but does
                    // not stop the remaining items.
                    if (rawCmd.SendEEPROM(i + 1, bkpData.Eeprom[i]).ErrorCode != eResult.NoError)
                        isAllCmdOk = false;
                }

                progTotal += progAdvance;
            }

            // One extra step beyond the ten EEPROM steps, so the first PID is reported after 26
            // steps, shown as 83.
            progTotal += progAdvance;

            //------------

            if (bkpData.ValidPidCFieldCoarseTuning)
            {
                Progression(this, new BackupRestoreEventArgs("Restore in progress...", (int)progTotal));

                // Passes the six stored PID values in array order, so the stored array must hold
                // at least six entries. The same applies to the four PID sets below.
                if (rawCmd.SendPid(ePid.CFieldCoarseTuning,
                                   bkpData.PidCFieldCoarseTuning[0],
                                   bkpData.PidCFieldCoarseTuning[1],
                                   bkpData.PidCFieldCoarseTuning[2],
                                   bkpData.PidCFieldCoarseTuning[3],
                                   bkpData.PidCFieldCoarseTuning[4],
                                   bkpData.PidCFieldCoarseTuning[5]).ErrorCode != eResult.NoError)
                    isAllCmdOk = false;
            }

            progTotal += progAdvance;

            //------------

            if (bkpData.ValidPidCFieldLocked)
            {
                Progression(this, new BackupRestoreEventArgs("Restore in progress...", (int)progTotal));

                if (rawCmd.SendPid(ePid.CFieldLocked,
                                   bkpData.PidCFieldLocked[0],
                                   bkpData.PidCFieldLocked[1],
                                   bkpData.PidCFieldLocked[2],
                                   bkpData.PidCFieldLocked[3],
                                   bkpData.PidCFieldLocked[4],
                                   bkpData.PidCFieldLocked[5]).ErrorCode != eResult.NoError)
                    isAllCmdOk = false;
            }

            progTotal += progAdvance;

            //------------

            if (bkpData.ValidPidMELocked)
            {
                Progression(this, new BackupRestoreEventArgs("Restore in progress...", (int)progTotal));

                if (rawCmd.SendPid(ePid.MELocked,
                                   bkpData.PidMELocked[0],
                                   bkpData.PidMELocked[1],
                                   bkpData.PidMELocked[2],
                                   bkpData.PidMELocked[3],
                                   bkpData.PidMELocked[4],
                                   bkpData.PidMELocked[5]).ErrorCode != eResult.NoError)
                    isAllCmdOk = false;
            }

            progTotal += progAdvance;

            //------------

            if (bkpData.ValidPidOcxoCoarseTuning)
            {
                Progression(this, new BackupRestoreEventArgs("Restore in progress...", (int)progTotal));

                if (rawCmd.SendPid(ePid.OcxoCoarseTuning,
                                   bkpData.PidOcxoCoarseTuning[0],
                                   bkpData.PidOcxoCoarseTuning[1],
                                   bkpData.PidOcxoCoarseTuning[2],
                                   bkpData.PidOcxoCoarseTuning[3],
                                   bkpData.PidOcxoCoarseTuning[4],
                                   bkpData.PidOcxoCoarseTuning[5]).ErrorCode != eResult.NoError)
                    isAllCmdOk = false;
            }

            progTotal += progAdvance;

            //------------

            if (bkpData.ValidPidOcxoLocked)
            {
                Progression(this, new BackupRestoreEventArgs("Restore in progress...", (int)progTotal));

                if (rawCmd.SendPid(ePid.OcxoLocked,
                                   bkpData.PidOcxoLocked[0],
                                   bkpData.PidOcxoLocked[1],
                                   bkpData.PidOcxoLocked[2],
                                   bkpData.PidOcxoLocked[3],
                                   bkpData.PidOcxoLocked[4],
                                   bkpData.PidOcxoLocked[5]).ErrorCode != eResult.NoError)
                    isAllCmdOk = false;
            }

            progTotal += progAdvance;

            //------------

            if (bkpData.ValidAccuracy)
            {
                Progression(this, new BackupRestoreEventArgs("Restore in progress...", (int)progTotal));

                // Accuracy is sent last, after the inventory, DAC settings, EEPROM blocks and all
                // PIDs. RestoreFinished then reports whether every command that was sent returned
                // NoError, and it passes no error list.
                if (rawCmd.SendAccuracy(bkpData.Accuracy).ErrorCode != eResult.NoError)
                    isAllCmdOk = false;
            }
            
            //-------------

            RestoreFinished(this, new BackupRestoreEventArgs(isAllCmdOk, null));
        }

        //---------------------------------------------------------------------------------
        //
        // Get Informations from Backup File.

        public static bool GetInformations(string filePath, out BackupData data)
        {
            // Static, and it does not touch any instance's bkpData or thread. It only parses into
            // a fresh BackupData handed back to the caller.
            byte[] crKey = { 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00, 0x00 };
            CryptoString.Key = crKey;
            CryptoString.IV = crKey;

            // Reading Backup File.

            string rdEnc = string.Empty;
            // data stays null when the file cannot be read, is empty, or decrypts to nothing.
            data = null;

            try
            {
                using (StreamReader sr = new StreamReader(filePath))
                {
                    rdEnc = sr.ReadToEnd();
                }
            }
            catch (System.Exception)
            {
                return false;
            }

            if (string.IsNullOrEmpty(rdEnc))
                return false;

            string rdStr = CryptoString.Decrypt(rdEnc);

            if (string.IsNullOrEmpty(rdStr))
                return false;

            // Created before parsing, so when StringToData fails the method returns false but data
            // refers to this new object rather than null.
            data = new BackupData();

            if (!data.StringToData(rdStr))
                return false;

            return true;
        }
    }
}
