// Stand-in for the business objects of the collaboration platform (伙伴协同, the WCB cloud
// service), which are not rebuilt: see CollaborationBp.cs.
namespace Lanmeria.T.WCB.BP
{
    /// <summary>
    /// Invitations of partners to the platform.
    /// </summary>
    public class InviteBp
    {
        /// <summary>
        /// The platform grants no right to invite partners: false.
        /// </summary>
        public bool HasInviteAuth(int partnerType)
        {
            return false;
        }
    }
}
