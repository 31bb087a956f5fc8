/*
 * Non-generic result wrapper with an untyped Details payload. The parameterless constructor sets
 * success but leaves Message null, while the message-only constructor marks failure.
 */
using System;

namespace br.com.lanraro.commons.model
{
	public class OperationResponse
	{
		public OperationResponse ()
		{
			this.Success = true;
		}

		public OperationResponse (bool success, string message)
		{
			this.Success = success;
			this.Message = message;
		}

		public OperationResponse (string message)
		{
			this.Success = false;
			this.Message = message;
		}

		private bool _bSuccess;
		public bool Success {
			get {
				return _bSuccess;
			}
			set {
				_bSuccess = value;
			}
		}

		private string _sMessage;
		public string Message {
			get {
				return _sMessage;
			}
			set {
				_sMessage = value;
			}
		}

		/// <summary>
		/// Details is typed Object, so callers must cast it back to the type they stored.
		/// </summary>
		private Object _objDetails;
		public Object Details {
			get {
				return _objDetails;
			}
			set {
				_objDetails = value;
			}
		}
	}
}
