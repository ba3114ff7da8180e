using System.Windows.Forms;

namespace MomentConnectionsManager.Services
{
    public partial class CondensedService
    {
        /// <summary>
        /// Creates the service with no setup; state is set by other members.
        /// </summary>
        public CondensedService()
        {
        }
    }
}
