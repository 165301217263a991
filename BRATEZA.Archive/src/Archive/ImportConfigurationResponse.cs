/*
 * Holds the outcome of importing a configuration as a success, user-cancel or error code, with an
 * exception slot alongside.
 */
using System;


namespace Archive
{
	public class ImportConfigurationResponse
	{
		public enum ImportConfigurationResult
		{
			Success = 0,
			CanceledByUser = 1,
			Error = 2,
		}

		public ImportConfigurationResult ConfigurationResult
		{
			get;
			set;
		}


		public Exception ImportException
		{
			get;
			set;
		}
	}
}
