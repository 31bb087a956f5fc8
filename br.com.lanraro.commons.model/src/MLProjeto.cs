/*
 * Identifies projects with explicit numbers 1 to 12, so the default value 0 matches no member.
 */
namespace br.com.lanraro.commons.model
{
    public enum MLProjeto
    {
        Postereasy = 1,
        AlcoholHero = 2,
        DiarioDaDor = 3,
        Controller = 4,
        DNAPlus = 5,
        Torrenor = 6,
        RealterCRM = 7,
        BandRadios = 8,
        Monitorpsi = 9,
        SelfChef = 10,
        FreteFacil = 11,
        Realter360 = 12,
    }
}
