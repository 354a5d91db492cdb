/*
 * Registers LilacApi as the implementation of ILilacApi in a Resolver's container.
 */
namespace SELSATO.MELMEBEX.ZALRITIX
{
    class AppResolve
    {
        Resolver Resolver = new Resolver();

        public void Regist()
        {
            Resolver.Regist<Lilac.ILilacApi, Lilac.LilacApi>();
        }
    }
}
