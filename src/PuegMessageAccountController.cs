using BaseWrapper;
using PAppli;

namespace VPuegMessageAccount;

/// <summary>
/// The document controller of the PUEG message account module: it creates the frame and the list
/// state, makes the state the document's current state and initializes it.
/// </summary>
public class PuegMessageAccountController : PDocumentController
{
    private readonly VDate mVDate = VDate.Today();

    public PuegMessageAccountController()
    {
        var frame = new TVPuegMessageAccountListFrame();
        var state = new PuegMessageAccountListState(this, frame);
        GetVDocument().SetState(state, frame);
        state.Initialize();
    }

    /// <summary>
    /// The working date: the day the screen was opened.
    /// </summary>
    public VDate GetmVDate()
    {
        return mVDate;
    }

    /// <summary>
    /// The list is sorted by personnel number.
    /// </summary>
    public static void GetSortierung(ref Sortierung sortierung)
    {
        sortierung = new Sortierung("pnr");
    }
}
