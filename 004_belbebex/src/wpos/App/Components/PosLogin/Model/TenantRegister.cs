/*
 * Holds the data for registering a tenant: TenantRegisterViewModel carries the form input, from
 * contact and business details to two picture verification codes, an auth code and agreement
 * consent, while RegisterTenantResponseModel carries the outcome together with login credentials.
 */
namespace belbebex.wpos.App.Components.PosLogin.Model
{

    public class RegisterTenantResponseModel
    {
        public string ErrMsg { get; set; }

        public bool IsSuccess { get; set; }

        public string PhoneNumber { get; set; }

        public string LoginName { get; set; }

        public string LoginPass { get; set; }

    }

    public class TenantRegisterViewModel
    {
        private string phoneNumber;

        private string linkman;

        private string password;

        private string confirmPassword;

        private string name;

        private string business;

        private string industry;

        private string inviteCode;

        private string inputPicVerificationCode;

        private string generatePicVerificationCode;

        private string authCode;

        private bool consentAgreement;

        /// <summary>
        /// Setters are plain assignments with no validation, so null or empty values pass through
        /// unchanged.
        /// </summary>
        public string PhoneNumber { get => phoneNumber; set => phoneNumber = value; }
        public string Linkman { get => linkman; set => linkman = value; }
        public string Password { get => password; set => password = value; }
        public string ConfirmPassword { get => confirmPassword; set => confirmPassword = value; }
        public string Name { get => name; set => name = value; }
        public string Business { get => business; set => business = value; }
        public string Industry { get => industry; set => industry = value; }
        public string InviteCode { get => inviteCode; set => inviteCode = value; }
        /// <summary>
        /// The typed code and the generated code are stored side by side; nothing in this class
        /// compares them, so matching is left to whoever uses the model.
        /// </summary>
        public string InputPicVerificationCode { get => inputPicVerificationCode; set => inputPicVerificationCode = value; }
        public string GeneratePicVerificationCode { get => generatePicVerificationCode; set => generatePicVerificationCode = value; }
        public string AuthCode { get => authCode; set => authCode = value; }
        public bool ConsentAgreement { get => consentAgreement; set => consentAgreement = value; }

    }
}
