/*
 * Declares a partial service class whose parameterless constructor performs no initialization.
 */
namespace MomentConnectionsManager.Services
{
    public partial class CalculationsService
    {
        public CalculationsService()
        {

        }
    }
}
