using System;
using LogicalCesiumFamily;


namespace LogicalCesiumFamily
{
	#region Delegates
	/// <summary>
	/// Delegate method used for notifying restore event
	/// </summary>
	public delegate void RestoreFinishedEventHandler(object sender, BackupRestoreEventArgs e);
	/// <summary>
	/// Delegate method used for notifying backup event
	/// </summary>
	public delegate void BackupFinishedEventHandler(object sender, BackupRestoreEventArgs e);
    /// <summary>
    /// Delegate method used for notifying backup/restore progression event
    /// </summary>
    public delegate void BackupRestoreProgressionEventHandler(object sender, BackupRestoreEventArgs e);
	
	#endregion
	
	/// <summary>
	/// BackupRestore interface
	/// </summary>
	public interface IBackupRestore
	{
		#region Events
		/// <summary>
		/// Event raised when the backup of the current device is finished
		/// </summary>
		event BackupFinishedEventHandler BackupFinished;
		/// <summary>
		/// Event raised when the restore of the current device is finished
		/// </summary>
		event RestoreFinishedEventHandler RestoreFinished;
        /// <summary>
        /// Event raised when backup or restore progression
        /// </summary>
        event BackupRestoreProgressionEventHandler Progression;
		#endregion


        #region Properties
        /// <summary>
        /// Indicates if the backup/restore is running
        /// </summary>
        bool IsRunning { get;}
        #endregion


        #region Methods		
		
		/// <summary>
		/// Returns the success of starting or performing the backup. Completion is reported through
		/// BackupFinished.
		/// </summary>
		bool Backup(string filePath);
		/// <summary>
		/// Completion is reported through RestoreFinished. IsRunning tells whether an operation is
		/// in progress.
		/// </summary>
		bool Restore(string filePath);
		#endregion
	}

}
