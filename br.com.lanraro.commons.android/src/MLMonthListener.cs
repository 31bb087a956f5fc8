/*
 * Receives the descriptor of a clicked month cell.
 */
namespace br.com.lanraro.commons.android
{
	public interface MLMonthListener
	{

		void handleClick(MLMonthCellDescriptor cell);

	}

}
