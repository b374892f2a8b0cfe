// Stand-in for the host's ReceivePaymentActPaaf assembly: the shared view model 007 creates.
namespace ReceivePaymentActPaaf.ViewModel
{
    public class PAAFExperienceViewModel
    {
        public static PAAFExperienceViewModel Instance { get; } = new PAAFExperienceViewModel();
    }
}
