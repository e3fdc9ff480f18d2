/*
 * Shows an about dialog built on CVersionDlg. The constructor lays out the inherited icon and the
 * window size, then hands a CShareData to InitSet. GetShareData builds that data from fixed
 * literal values, including the application name and a version string.
 */
#nullable disable
using System.Drawing;
using System.Windows.Forms;
using DllShare;

namespace プロジェクタ自動制御;

/// <summary>バージョン情報</summary>
public class Cバージョン情報 : CVersionDlg
{
    private System.ComponentModel.IContainer components = null;

    /// <summary>初期化</summary>
    public Cバージョン情報(CShareData _ShareData)
    {
        // Runs before InitSet so that PB_Icon and the form layout exist when the shared data is
        // applied.
        this.InitializeComponent();

        this.InitSet(_ShareData);

    }//Cバージョン情報()

    /// <summary>共有データ取得</summary>
    internal static CShareData GetShareData()
    {
        return new CShareData
             (
               "プロジェクタ自動制御",
               "1.0.0",
               "2021/04/24",
               2021,
               "PO1569847",
               "SR467460",
               30,
               15100,
               15000
             );

    }//GetShareData()

    /// <summary>使用中のリソースをすべてクリーンアップします。</summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing && (this.components != null))
        {
            this.components.Dispose();
        }
        base.Dispose(disposing);

    }//Dispose()

    /// <summary>画面部品の初期化</summary>
    private void InitializeComponent()
    {
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Cバージョン情報));
        ((System.ComponentModel.ISupportInitialize)(this.PB_Icon)).BeginInit();
        this.SuspendLayout();
        //
        // PB_Icon
        //
        this.PB_Icon.Image = Properties.Resources.ProjectorAutoControl;
        //
        // Cバージョン情報
        //
        this.ClientSize = new Size(358, 127);
        this.Icon = (Icon)resources.GetObject("$this.Icon");
        this.Name = "Cバージョン情報";
        this.ShowInTaskbar = false;
        this.StartPosition = FormStartPosition.CenterParent;
        ((System.ComponentModel.ISupportInitialize)(this.PB_Icon)).EndInit();
        this.ResumeLayout(false);
        this.PerformLayout();

    }//InitializeComponent()

}//Cバージョン情報:CVersionDlg
