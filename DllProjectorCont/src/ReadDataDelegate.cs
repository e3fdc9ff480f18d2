using System.Windows.Forms;


namespace DllProjectorCont
{

    //メインフォームをBGスレッドから呼ぶためのデリゲート
    delegate void ReadDataDelegate();
}
