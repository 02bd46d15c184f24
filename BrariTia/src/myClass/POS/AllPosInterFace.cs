/*
 * Contract for POS drivers: attach the Main form, initiate a terminal, and asynchronously send an
 * amount for a Pos result.
 */
using System.Threading.Tasks;
namespace BrariTia.myClass.POS
{

    public interface AllPosInterFace
    {
        void setForm(Main form);
        bool InitiateService(Model.PosTerminal terminal);
        Task<Model.Pos>  SendAmountAndWaitAsync(Model.SendInfoToPos stp, Model.PosTerminal terminal);
    }
}
