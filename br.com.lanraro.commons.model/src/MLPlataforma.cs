/*
 * Numbering starts at 1, so the default value 0 names no platform.
 */
namespace br.com.lanraro.commons.model
{
    public enum MLPlataforma
    {
        iOS = 1,
        Android = 2,
    }
}
