namespace MomentConnectionsManager.Services
{
    public partial class DetailedService
    {
        /// <summary>
        /// Empty constructor; partial class, so other declarations may add members.
        /// </summary>
        public DetailedService()
        {

        }
    }
}
