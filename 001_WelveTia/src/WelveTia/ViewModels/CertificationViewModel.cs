/*
 * Shell navigation sets certificationId from the query string, and its setter starts fetching that
 * certification page through WebApiServices into CertificationImage, which notifies bindings via
 * SetProperty. A loading dialog covers the fetch and is hidden in the finally block.
 */
using System;
using System.Threading.Tasks;
using Acr.UserDialogs;
using WelveTia.Helper;
using WelveTia.Models;
using Xamarin.Forms;

namespace WelveTia.ViewModels
{
    [QueryProperty(nameof(certificationId), "certificationId")]
    public class CertificationViewModel : BaseViewModel
    {
        #region Private Property

        public string _certificationId;
        public string _CertificationImage;

        #endregion

        #region Public Property

        public string certificationId
        {
            get
            {
                return _certificationId;
            }
            set
            {
                _certificationId = value;

                // The returned task is not awaited, so the setter returns before the image
                // arrives; assigning the same id again triggers another fetch.
                LoadCertification(value);
            }
        }

        public string CertificationImage { get => _CertificationImage; set => SetProperty(ref _CertificationImage, value); }

        #endregion

        #region Constructor

        public CertificationViewModel()
        {

        }

        #endregion

        #region Helper

        private async Task LoadCertification(string certificationId)
        {
            UserDialogs.Instance.ShowLoading();
            try
            {
                CertificationImage = await WebApiServices.GetCertificationPageById(certificationId);
                UserDialogs.Instance.HideLoading();
            }
            catch(Exception)
            {
                // On failure CertificationImage keeps its previous value, and finally still hides
                // the dialog.
                return;
            }
            finally
            {
                UserDialogs.Instance.HideLoading();
            }
        }

        #endregion
    }
}
