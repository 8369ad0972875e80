/*
 * Base for factories that build a controller for a staticize context.
 */
namespace Lanmeria.TP.Staticize.UIP
{
    public abstract class StaticizeControllerFactory
    {
        public abstract IStaticizeController GetController(StaticizeContext context);
    }
}
