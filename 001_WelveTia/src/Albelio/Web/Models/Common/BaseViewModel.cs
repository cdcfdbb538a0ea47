/*
 * An empty internal view-model base class that has only a parameterless constructor and no state.
 */
namespace Albelio.Web.Models.Common
{
    internal class BaseViewModel
    {
        public BaseViewModel()
        {
        }
    }
}
