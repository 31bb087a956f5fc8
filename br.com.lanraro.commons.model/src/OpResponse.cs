/*
 * Generic result wrapper. The parameterless constructor reports success with an empty message, the
 * message-only constructor reports failure, and Code stays null unless it is set.
 */
using System;

namespace br.com.lanraro.commons.model
{
	public class OpResponse<T>
	{
		public OpResponse ()
		{
            this.Success = true;
            this.Message = String.Empty;

		}

		public OpResponse (bool success, string message)
		{
			this.Success = success;
			this.Message = message;
		}

		public OpResponse (string message)
		{
			this.Success = false;
			this.Message = message;
		}

		public TipoResponseCode? Code { get; set; }

		public bool Success { get; set; }

		public string Message{ get; set; }

		public T Data{ get; set; }
	}
}
