/*
 * Abstract base that gives derived models a numeric ID and a name.
 */
namespace br.com.lanraro.commons.model
{
	public abstract class AIdentityObject
	{
		protected AIdentityObject ()
		{

		}

		public long ID { get; set; }

		public string Nome { get; set; }
	}
}
