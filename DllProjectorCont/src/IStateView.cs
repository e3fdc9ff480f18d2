/*
 * Lets the form display projector data and each decoded reply.
 */
namespace DllProjectorCont
{
    //クライアントの状態確認用のインターフェイス
    public interface IStateView
    {
        void StateView(CProjectorBaseData PD, CCommandData RxData);
    }
}
