/*
 * Constructing an instance only fetches the shared experience view model's Instance.
 */
using ReceivePaymentActPaaf.ViewModel;

class ReceivePaymentActPaafEvents
{
    public ReceivePaymentActPaafEvents()
    {
        PAAFExperienceViewModel paafExperienceViewModel = PAAFExperienceViewModel.Instance;
    }
}
