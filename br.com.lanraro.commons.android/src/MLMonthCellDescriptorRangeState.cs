/*
 * Gives a month cell's position within a range, or none.
 */
namespace br.com.lanraro.commons.android {

	public enum MLMonthCellDescriptorRangeState {
		NONE, FIRST, MIDDLE, LAST
	}

}
