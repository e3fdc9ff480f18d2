/*
 * Keeps the projector list and the schedule pattern list in an XML file under the user app-data
 * DATA folder, using XmlSerializer, and moves them in and out of a CAction. LoadFile reads the
 * file into a new CDataBackup and repeats the attempt only while nothing has been read and the
 * DllShare.CFile helpers have set the shared Error flag. It then gives both lists to the CAction.
 * If no read succeeded, it calls SaveFile so the file is written again from what the CAction now
 * holds. SaveFile passes the .xml and .xbak paths to DllShare.CFile.FileBackup first, then
 * serializes over the .xml path. Both methods build the same two paths, so a move of the files
 * must be made in both.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace プロジェクタ自動制御
{

    /// <summary>
    /// XmlSerializer writes and reads the public list fields of this class as the content of the
    /// XML document.
    /// </summary>
    public class CDataBackup
    {
        #region メンバー変数
        //-----------------------------
        //  メンバー変数
        //-----------------------------

        // プロジェクタリスト
        public   List<CProjector>         ProjectorList        = new List<CProjector>();
        /// <summary>
        /// Public settable fields are needed because XmlSerializer only maps public members.
        /// </summary>
        public   List<CSchedulePattern>   SchedulePatternList  = new List<CSchedulePattern>();


        #endregion

        #region 設定ファイル読み込み

        /// <summary>
        /// 設定ファイルから情報を取得
        /// </summary>
        public static void LoadFile(CAction Action)
        {
            // Starts as an empty instance, so if no read succeeds the CAction still gets empty
            // lists rather than null.
            CDataBackup Data = new CDataBackup();

            // Set only after Deserialize returns without throwing.
            bool Flag  = false;       // 設定ファイルのロード終了フラグ
            // Passed by ref to the DllShare.CFile helpers, and it keeps the do loop running.
            bool Error = false;       // 設定ファイル読み込みエラーチェック
            string SPath = DllShare.CApp.GetUserAppDataPath() +"\\DATA\\ScheduleData.xml";
            string BPath = DllShare.CApp.GetUserAppDataPath() +"\\DATA\\ScheduleData.xbak";
            // Runs at least once; it ends on a good read, or once Error is false, or at once when
            // LoadFileSet returns false.
            do
            {
                //--------------------------
                // ファイルロード前の準備
                //--------------------------
                if (!DllShare.CFile.LoadFileSet(ref Error,SPath,BPath)) { break; }

                //--------------------------------
                //  シリアライズを行うクラスの作成
                //--------------------------------
                System.Xml.Serialization.XmlSerializer s =
                    new System.Xml.Serialization.XmlSerializer(typeof(CDataBackup));

                // シリアライズ時のオプション設定
                System.Xml.XmlReaderSettings settings = new System.Xml.XmlReaderSettings();
                settings.CheckCharacters = false;   // サロゲートペア文字エラーを回避する

                //--------------------------------
                //  XMLファイルからの読込
                //--------------------------------
                using (System.IO.StreamReader sr = new System.IO.StreamReader(SPath))
                using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(sr, settings))
                {
                    // Any exception is caught, so Flag stays false and Data keeps its earlier
                    // value.
                    try
                    {
                        //--------------------------------
                        // XMLファイルから読み込み、逆シリアル化する
                        //--------------------------------
                        Data = (CDataBackup)s.Deserialize(reader);
                        Flag = true;
                    }
                    catch
                    {
                        //----------------------------
                        // シリアライズ読み込みエラー
                        //----------------------------
                        DllShare.CFile.LoadErrorAction(ref Error,"ScheduleDataファイル");
                    }
                }
            } while (!Flag && Error);

            //----------------------
            // データを反映
            //----------------------

            Action.ProjectorList       = Data.ProjectorList;
            Action.SchedulePatternList = Data.SchedulePatternList;

            // Covers both a failed read and an early break; the lists just handed to Action (empty
            // in that case) are written out as a new file.
            if (!Flag)
            {
                SaveFile(Action);
            }
        }

        /// <summary>
        /// 設定データを保存
        /// </summary>
        public static void SaveFile(CAction Action)
        {
            // The new object holds the CAction's own list references, so nothing is copied before
            // serializing.
            CDataBackup Data = new CDataBackup()
            {
                ProjectorList = Action.ProjectorList,
                SchedulePatternList = Action.SchedulePatternList
            };
            string SPath = DllShare.CApp.GetUserAppDataPath() +"\\DATA\\ScheduleData.xml";
            string BPath = DllShare.CApp.GetUserAppDataPath() +"\\DATA\\ScheduleData.xbak";

            //------------------------
            // 設定ファイルのバックアップ
            //------------------------
            DllShare.CFile.FileBackup(SPath, BPath);

            //----------------
            // 設定ファイル書き出し
            //----------------
            System.Xml.Serialization.XmlSerializer s =
                new System.Xml.Serialization.XmlSerializer(typeof(CDataBackup));
            // StreamWriter with only a path replaces any existing content of the file.
            using (System.IO.StreamWriter sw = new System.IO.StreamWriter(SPath))
            {
                s.Serialize(sw, Data);
                sw.Flush();
            }

        }
        #endregion

    }

}
