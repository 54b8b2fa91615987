using System;
using System.IO;
using CYMETRA;

namespace LogicalCesiumFamily
{
	#region Delegates
	/// <summary>
	/// Delegate method used for notifying the execution of the script
	/// </summary>
    public delegate void ScriptExecutionEventHandler(object sender, ScriptEventArgs e);
	/// <summary>
	/// Delegate method used for notifying the end of the script
	/// </summary>
    public delegate void ScriptFinishedEventHandler(object sender, ScriptEventArgs e);
	#endregion

	/// <summary>
	/// ScriptAPI interface
	/// </summary>
	public interface IScriptAPI
	{
		#region Events
		/// <summary>
		/// Event raised when the current script is finished		 
		/// </summary>
		event ScriptFinishedEventHandler ScriptFinished;
		#endregion

		#region Properties		
		/// <summary>
		/// Indicates if the script is being executed			
		/// </summary>
		bool IsExecuting { get;}
		#endregion

		#region Methods

        /// <summary>
		/// Load script		
        /// </summary>
		/// <param name="file">File</param>
		/// <param name="error">Error</param>
		/// <param name="lineError">Line error</param>
		/// <returns>True if success, otherwise false.</returns>
		bool LoadScript(string file, out eScriptError error, out int lineError);

		/// <summary>
		/// Load an unencrypted script		
		/// </summary>
		/// <param name="script">Script</param>
		/// <param name="error">Error</param>
		/// <param name="lineError">Line error</param>
		/// <returns>True if success, otherwise false.</returns>
		bool LoadUncryptedScript(string script, out eScriptError error, out int lineError);   

		/// <summary>
		/// Run current script		
		/// </summary>			
		/// <returns>True if success, otherwise false.</returns>
		bool Run();
		#endregion
	}
}
