namespace Ufida.T.EAP.Dal
{
    /// <summary>
    /// The conditions of a NewDTOPersister search.
    /// </summary>
    public class OqlCommand
    {
        /// <summary>
        /// The WHERE clause, without the keyword.
        /// </summary>
        public string WhereOql { get; set; }
    }
}
