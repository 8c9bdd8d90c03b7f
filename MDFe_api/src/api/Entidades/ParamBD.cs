/*
 * Empty parameter entity with only a parameterless constructor and no data.
 */
namespace api.Entidades
{
    public class ParamBD
    {
        public ParamBD()
        { }
    }
}
