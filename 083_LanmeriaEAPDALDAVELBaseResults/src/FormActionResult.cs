/*
 * Result carrying an Id and an Action string, with a fixed type name.
 */
namespace Lanmeria.EAP.DALDAVEL.Base.Results
{
    public class FormActionResult : IControlResult
    {
        public string Id { get; set; }
        public string TypeName
        {
            get
            {
                // Fixed through typeof, so it stays "FormActionResult" whatever the instance.
                return typeof(FormActionResult).Name;
            }
        }
        public string Action { get; set; }
    }
}
