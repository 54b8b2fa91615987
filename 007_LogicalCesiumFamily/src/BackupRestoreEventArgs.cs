/*
 * Carries a backup or restore event's data: the first constructor fills Success and ErrorList for
 * finish events, the second fills Message and Percent for progress events, and fields the chosen
 * constructor skips keep their defaults.
 */
using System;
using System.Collections.Generic;

namespace LogicalCesiumFamily
{
	/// <summary>
	/// Summary description for BackupRestoreEventArgs.
	/// </summary>
	public class BackupRestoreEventArgs : EventArgs
	{
		private bool success;
		private List<string> errorList;
		private string msg;
		private int percent;
	
		public BackupRestoreEventArgs (bool success, List<string> errorList)
		{
			this.success = success;
			this.errorList = errorList;
		}
		public BackupRestoreEventArgs (string msg, int percent)
		{
			this.msg = msg;
			this.percent = percent;
		}
		
		public bool Success
		{
			get
			{
				return success;
			}
		}

		public List<string> ErrorList
		{
			get
			{
				return errorList;
			}
		}
		public string Message
		{
			get
			{
				return msg;
			}
		}
		public int Percent
		{
			get
			{
				return percent;
			}
		}
	}
}
