using System;

namespace LORBEFEN.CodeLibrary
{
    /// <summary>
    /// Interface die wordt gebruikt om imports te melden naar de met deze interface
    /// beschikbare GUI
    /// </summary>
	public interface IImportFeedBack
	{
		/// <summary>
		/// Callers are expected to call Start first, then SetMaxValue, then NewValue for progress,
		/// and finish with ProcessCompleted, ProcessCanceled or UnexpectedError.
		/// </summary>
		void Start();
		void SetMaxValue(int max);
		void NewValue(int value);
		void ProcessCompleted();
		void ProcessCanceled();
		void UnexpectedError(Exception exception);
		void AddText(string text);
	}

    public interface ISQLExecuter
    {
        /// <summary>
        /// Runs a raw SQL statement; ExecuteSP runs a stored procedure by name with the given
        /// parameters.
        /// </summary>
        void ExecuteSQL(string sql);
        void ExecuteSP(string procedureName, SQLParam[] spparams);
    }
}
