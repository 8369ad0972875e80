namespace Resources {
    public partial class ST {

        #region ワーク・フロー監査

        /// <summary>
        ///   ワークフロー監査 = である に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1002011 {
            get {
                return ResourceManager.GetString("ST1002011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ワークフロー監査 ≠ である に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1002012 {
            get {
                return ResourceManager.GetString("ST1002012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ワークフロー監査 ＜ である に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1002013 {
            get {
                return ResourceManager.GetString("ST1002013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ワークフロー監査 ≦ である に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1002014 {
            get {
                return ResourceManager.GetString("ST1002014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ワークフロー監査 ＞ である に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1002015 {
            get {
                return ResourceManager.GetString("ST1002015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ワークフロー監査 ≧ である に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1002016 {
            get {
                return ResourceManager.GetString("ST1002016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ワークフロー監査 には を含む に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1002017 {
            get {
                return ResourceManager.GetString("ST1002017", resourceCulture);
            }
        }

        #endregion

        #region カスタム ワーク・フロー書類書式

        #region カスタム ワーク・フロー書類書式メンテナンス

        /// <summary>
        ///   該当のカスタム ワーク・フロー書類書式は存在しません。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003001 {
            get {
                return ResourceManager.GetString("ST1003001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カスタム ワーク・フロー書類書式ID を入力してください。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003002 {
            get {
                return ResourceManager.GetString("ST1003002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カスタム ワーク・フロー書類書式情報登録処理を終了します。よろしいですか？ に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003003 {
            get {
                return ResourceManager.GetString("ST1003003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カスタム ワーク・フロー書類書式情報更新処理を終了します。よろしいですか？ に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003004 {
            get {
                return ResourceManager.GetString("ST1003004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力されたカスタム ワーク・フロー書類書式を登録します。よろしいですか？ に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003005 {
            get {
                return ResourceManager.GetString("ST1003005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力されたカスタム ワーク・フロー書類書式を更新します。よろしいですか？ に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003006 {
            get {
                return ResourceManager.GetString("ST1003006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定されたカスタム ワーク・フロー書類書式を削除します。よろしいですか？ に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003007 {
            get {
                return ResourceManager.GetString("ST1003007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カスタム ワーク・フロー書類書式「{0}」を登録しました に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003008 {
            get {
                return ResourceManager.GetString("ST1003008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カスタム ワーク・フロー書類書式「{0}」を更新しました に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003009 {
            get {
                return ResourceManager.GetString("ST1003009", resourceCulture);
            }
        }

        #endregion

        #region ファイル一覧メンテナンス

        /// <summary>
        ///   入力されたファイルを削除しますか？ に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003015 {
            get {
                return ResourceManager.GetString("ST1003015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定された名前が既に登録されています に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003017 {
            get {
                return ResourceManager.GetString("ST1003017", resourceCulture);
            }
        }

        #endregion

        #region トレース

        /// <summary>
        ///   トレースが見つかりません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003301 {
            get {
                return ResourceManager.GetString("ST1003301", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象文書 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003302 {
            get {
                return ResourceManager.GetString("ST1003302", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力者 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003303 {
            get {
                return ResourceManager.GetString("ST1003303", resourceCulture);
            }
        }
        
        /// <summary>
        ///   変更箇所 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003304 {
            get {
                return ResourceManager.GetString("ST1003304", resourceCulture);
            }
        }
        
        /// <summary>
        ///   画面名 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003305 {
            get {
                return ResourceManager.GetString("ST1003305", resourceCulture);
            }
        }
        
        /// <summary>
        ///   テーブル名 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003306 {
            get {
                return ResourceManager.GetString("ST1003306", resourceCulture);
            }
        }
        
        /// <summary>
        ///   フィールド名 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003307 {
            get {
                return ResourceManager.GetString("ST1003307", resourceCulture);
            }
        }
        
        /// <summary>
        ///   トレースコード に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003308 {
            get {
                return ResourceManager.GetString("ST1003308", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データ項目 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003309 {
            get {
                return ResourceManager.GetString("ST1003309", resourceCulture);
            }
        }
        
        /// <summary>
        ///   データ項目の値 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003310 {
            get {
                return ResourceManager.GetString("ST1003310", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カスタム フィールド名 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003311 {
            get {
                return ResourceManager.GetString("ST1003311", resourceCulture);
            }
        }
        
        /// <summary>
        ///   キー に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003312 {
            get {
                return ResourceManager.GetString("ST1003312", resourceCulture);
            }
        }
        
        /// <summary>
        ///   後の値 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003313 {
            get {
                return ResourceManager.GetString("ST1003313", resourceCulture);
            }
        }
        
        /// <summary>
        ///   前の値 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003314 {
            get {
                return ResourceManager.GetString("ST1003314", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ドメイン に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003315 {
            get {
                return ResourceManager.GetString("ST1003315", resourceCulture);
            }
        }

        #endregion

        #region ワーク・フロー操作履歴

        /// <summary>
        ///   ワーク・フロー操作履歴が見つかりません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003401 {
            get {
                return ResourceManager.GetString("ST1003401", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ドキュメント に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003402 {
            get {
                return ResourceManager.GetString("ST1003402", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ワーク・フローコード に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003403 {
            get {
                return ResourceManager.GetString("ST1003403", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ワーク・フロー名 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003404 {
            get {
                return ResourceManager.GetString("ST1003404", resourceCulture);
            }
        }
        
        /// <summary>
        ///   タスクコード に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003405 {
            get {
                return ResourceManager.GetString("ST1003405", resourceCulture);
            }
        }
        
        /// <summary>
        ///   タスク名 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003406 {
            get {
                return ResourceManager.GetString("ST1003406", resourceCulture);
            }
        }
        
        /// <summary>
        ///   タスク分類コード に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003407 {
            get {
                return ResourceManager.GetString("ST1003407", resourceCulture);
            }
        }
        
        /// <summary>
        ///   タスク分類名 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003408 {
            get {
                return ResourceManager.GetString("ST1003408", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ロールコード に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003409 {
            get {
                return ResourceManager.GetString("ST1003409", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ロール名 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003410 {
            get {
                return ResourceManager.GetString("ST1003410", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロセスステータスコード に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003411 {
            get {
                return ResourceManager.GetString("ST1003411", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロセスステータス名 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003412 {
            get {
                return ResourceManager.GetString("ST1003412", resourceCulture);
            }
        }
        
        /// <summary>
        ///   送付日時 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003413 {
            get {
                return ResourceManager.GetString("ST1003413", resourceCulture);
            }
        }
        
        /// <summary>
        ///   送付者ID に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003414 {
            get {
                return ResourceManager.GetString("ST1003414", resourceCulture);
            }
        }
        
        /// <summary>
        ///   送付者 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003415 {
            get {
                return ResourceManager.GetString("ST1003415", resourceCulture);
            }
        }
        
        /// <summary>
        ///   受信者ID に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003416 {
            get {
                return ResourceManager.GetString("ST1003416", resourceCulture);
            }
        }

        #endregion

        #region バージョン履歴

        /// <summary>
        ///   バージョン履歴が見つかりません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003501 {
            get {
                return ResourceManager.GetString("ST1003501", resourceCulture);
            }
        }
        
        /// <summary>
        ///   コンテンツID に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003502 {
            get {
                return ResourceManager.GetString("ST1003502", resourceCulture);
            }
        }
        
        /// <summary>
        ///   バージョン に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003503 {
            get {
                return ResourceManager.GetString("ST1003503", resourceCulture);
            }
        }
        
        /// <summary>
        ///   新規ファイル格納 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003504 {
            get {
                return ResourceManager.GetString("ST1003504", resourceCulture);
            }
        }
        
        /// <summary>
        ///   新規ファイル置き換え に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003505 {
            get {
                return ResourceManager.GetString("ST1003505", resourceCulture);
            }
        }

        #endregion

        #region フォルダメンテナンス

        /// <summary>
        ///   名称を入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003901 {
            get {
                return ResourceManager.GetString("ST1003901", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力されたフォルダ名（{0}）を登録します。よろしいですか？ に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003902 {
            get {
                return ResourceManager.GetString("ST1003902", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力されたフォルダ名（{0}）を更新します。よろしいですか？ に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003903 {
            get {
                return ResourceManager.GetString("ST1003903", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力されたフォルダを削除しますか？ に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003904 {
            get {
                return ResourceManager.GetString("ST1003904", resourceCulture);
            }
        }
        
        /// <summary>
        ///   カスタム文書属性を順番にフォルダに一括登録してください。よろしいですか？ に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003905 {
            get {
                return ResourceManager.GetString("ST1003905", resourceCulture);
            }
        }
        
        /// <summary>
        ///   フォルダを一つ以上選択してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003906 {
            get {
                return ResourceManager.GetString("ST1003906", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力された文書種類コード、文書コードは既に存在します。分葉番号は「EDMS管理部」か「文書維持管理部」までお問い合わせください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003907 {
            get {
                return ResourceManager.GetString("ST1003907", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力された文書種類コード、文書コードは既に存在します に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003908 {
            get {
                return ResourceManager.GetString("ST1003908", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力された分葉番号は使用可能です に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003909 {
            get {
                return ResourceManager.GetString("ST1003909", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力された分葉番号は既に存在します に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003910 {
            get {
                return ResourceManager.GetString("ST1003910", resourceCulture);
            }
        }
        
        /// <summary>
        ///   作番-号機コンビネーションコードは使用可能です に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003911 {
            get {
                return ResourceManager.GetString("ST1003911", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力された作番-号機コンビネーションコードは既に存在します に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003912 {
            get {
                return ResourceManager.GetString("ST1003912", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文書名が入力されていません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003913 {
            get {
                return ResourceManager.GetString("ST1003913", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力されたフォルダを登録、または更新します に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003914 {
            get {
                return ResourceManager.GetString("ST1003914", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文書ユーザIDを入力して下さい に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003915 {
            get {
                return ResourceManager.GetString("ST1003915", resourceCulture);
            }
        }
        
        /// <summary>
        ///   底板登録済みコード、重要・取引先分類は登録済みです に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003916 {
            get {
                return ResourceManager.GetString("ST1003916", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力された底板登録済みコードは既に存在します に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1003917 {
            get {
                return ResourceManager.GetString("ST1003917", resourceCulture);
            }
        }

        #endregion

        #endregion

        #region 事業部情報メンテナンス

        /// <summary>
        ///   該当の事業部情報は存在しません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1004001 {
            get {
                return ResourceManager.GetString("ST1004001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   事業部ID を入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1004002 {
            get {
                return ResourceManager.GetString("ST1004002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   事業部情報登録処理を終了します。よろしいですか？ に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1004003 {
            get {
                return ResourceManager.GetString("ST1004003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   事業部情報更新処理を終了します。よろしいですか？ に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1004004 {
            get {
                return ResourceManager.GetString("ST1004004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力された事業部を登録します。よろしいですか？ に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1004005 {
            get {
                return ResourceManager.GetString("ST1004005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力された事業部を更新します。よろしいですか？ に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1004006 {
            get {
                return ResourceManager.GetString("ST1004006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定された事業部を削除します。よろしいですか？ に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1004007 {
            get {
                return ResourceManager.GetString("ST1004007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   事業部「{0}」を登録しました に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1004008 {
            get {
                return ResourceManager.GetString("ST1004008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   事業部「{0}」を更新しました に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1004009 {
            get {
                return ResourceManager.GetString("ST1004009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   事業部「{0}」を削除しました　に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1004010 {
            get {
                return ResourceManager.GetString("ST1004010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   指定された事業部は使用されているので削除できません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1004011 {
            get {
                return ResourceManager.GetString("ST1004011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   パラメータが不正です に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1004012 {
            get {
                return ResourceManager.GetString("ST1004012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ロールフォルダカテゴリの取得に失敗しました。データ不整合が発生した可能性があります に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1004013 {
            get {
                return ResourceManager.GetString("ST1004013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索条件が入力されていません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1004014 {
            get {
                return ResourceManager.GetString("ST1004014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   事業部情報検索対象応答データ取得に失敗しました に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1004015 {
            get {
                return ResourceManager.GetString("ST1004015", resourceCulture);
            }
        }

        #endregion

        #region )配布資料管理

        #region )配布資料管理メンテナンス

        /// <summary>
        ///   配布元コードの入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1021001 {
            get {
                return ResourceManager.GetString("ST1021001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布元コードは空白で入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1021002 {
            get {
                return ResourceManager.GetString("ST1021002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布元名の入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1021003 {
            get {
                return ResourceManager.GetString("ST1021003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布元名は全角20文字以内で入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1021004 {
            get {
                return ResourceManager.GetString("ST1021004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布基準日の入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1021005 {
            get {
                return ResourceManager.GetString("ST1021005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布番号の入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1021006 {
            get {
                return ResourceManager.GetString("ST1021006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布番号は数値のみです。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1021007 {
            get {
                return ResourceManager.GetString("ST1021007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布番号は3桁以下で入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1021008 {
            get {
                return ResourceManager.GetString("ST1021008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   再配布回数の入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1021009 {
            get {
                return ResourceManager.GetString("ST1021009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   再配布回数は数値のみです。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1021010 {
            get {
                return ResourceManager.GetString("ST1021010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   再配布回数は3桁以下で入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1021011 {
            get {
                return ResourceManager.GetString("ST1021011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   公開日の入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1021012 {
            get {
                return ResourceManager.GetString("ST1021012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CAD管理登録が追加されているかどうかを選択してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1021013 {
            get {
                return ResourceManager.GetString("ST1021013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   CAD管理ファイル名、改訂、承認に値が無いかをチェックして下さい に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1021014 {
            get {
                return ResourceManager.GetString("ST1021014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   有効化通知先グループが「登録者」の場合は、システムが自動でグループを作成します。よろしいですか。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1021015 {
            get {
                return ResourceManager.GetString("ST1021015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録・更新するファイルを選択して下さい に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1021016 {
            get {
                return ResourceManager.GetString("ST1021016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布予約日は配布基準日をまたいで入力には出来ません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1021017 {
            get {
                return ResourceManager.GetString("ST1021017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   選択されたオブジェクトは編集出来ません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1021018 {
            get {
                return ResourceManager.GetString("ST1021018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   プロジェクト区分コードが存在しないコードのため、登録に失敗しました。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1021060 {
            get {
                return ResourceManager.GetString("ST1021060", resourceCulture);
            }
        }

        #endregion

        #region )配布資料管理の配布・公開予定検索

        /// <summary>
        ///   配布元名は全角800文字以内で入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1022001 {
            get {
                return ResourceManager.GetString("ST1022001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布番号は数値のみです。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1022002 {
            get {
                return ResourceManager.GetString("ST1022002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布番号は3桁以下で入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1022003 {
            get {
                return ResourceManager.GetString("ST1022003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   再配布回数は数値のみです。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1022004 {
            get {
                return ResourceManager.GetString("ST1022004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   再配布回数は3桁以下で入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1022005 {
            get {
                return ResourceManager.GetString("ST1022005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   対象の配布物が存在しません。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1022006 {
            get {
                return ResourceManager.GetString("ST1022006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文書管理番号には数値のみ入力して下さい。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1022010 {
            get {
                return ResourceManager.GetString("ST1022010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文書管理番号には6桁以下の数値を入力して下さい。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1022011 {
            get {
                return ResourceManager.GetString("ST1022011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文書管理は6桁の文書種類コードを入力して下さい。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1022012 {
            get {
                return ResourceManager.GetString("ST1022012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文書管理は15桁の文書コードを入力して下さい。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1022013 {
            get {
                return ResourceManager.GetString("ST1022013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   分葉番号は数字、アルファベット属性を入力して下さい。分葉番号が1桁以上の場合は、前の番号が登録されているかご確認下さい、 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1022014 {
            get {
                return ResourceManager.GetString("ST1022014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   作番-号機種別コードの入力は必須です。入力して下さい に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1022015 {
            get {
                return ResourceManager.GetString("ST1022015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   作番数用英字を入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1022016 {
            get {
                return ResourceManager.GetString("ST1022016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   変換後のフォルダ名に禁則文字が含まれています に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1022017 {
            get {
                return ResourceManager.GetString("ST1022017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   検索条件に誤りがあります に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1022099 {
            get {
                return ResourceManager.GetString("ST1022099", resourceCulture);
            }
        }
        
        /// <summary>
        ///   出荷年月から始まる期間を指定してください に一致するローカライズされた文字列を検索します。 
        /// </summary>
        public static string ST1022110 {
            get {
                return ResourceManager.GetString("ST1022110", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文書管理番号から始まる範囲を指定してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1022111 {
            get {
                return ResourceManager.GetString("ST1022111", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文書改訂から始まる範囲を指定してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1022112 {
            get {
                return ResourceManager.GetString("ST1022112", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル更新日付から始まる範囲を指定してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1022113 {
            get {
                return ResourceManager.GetString("ST1022113", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文書管理番号 - 分葉番号から始まる範囲を指定してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1022114 {
            get {
                return ResourceManager.GetString("ST1022114", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文書改訂から始まる範囲を指定してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1022115 {
            get {
                return ResourceManager.GetString("ST1022115", resourceCulture);
            }
        }
        
        /// <summary>
        ///   作番-号機から始まる範囲を指定してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1022116 {
            get {
                return ResourceManager.GetString("ST1022116", resourceCulture);
            }
        }
        
        /// <summary>
        ///   変更があります に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1022117 {
            get {
                return ResourceManager.GetString("ST1022117", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基準日は現在日付以降を指定してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1022124 {
            get {
                return ResourceManager.GetString("ST1022124", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布予定日は現在日付以降を指定してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1022125 {
            get {
                return ResourceManager.GetString("ST1022125", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布予定日は基準日以前を指定してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1022126 {
            get {
                return ResourceManager.GetString("ST1022126", resourceCulture);
            }
        }
        
        /// <summary>
        ///   受入期限日は現在日付以降を指定してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1022127 {
            get {
                return ResourceManager.GetString("ST1022127", resourceCulture);
            }
        }

        #endregion

        #region )配布資料管理の点検予定検索

        /// <summary>
        ///   出荷年月には6桁で入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1023001 {
            get {
                return ResourceManager.GetString("ST1023001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   出荷年月には数字を入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1023002 {
            get {
                return ResourceManager.GetString("ST1023002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入荷側コードを入力して下さい (例：XXX) に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1023003 {
            get {
                return ResourceManager.GetString("ST1023003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   出荷側コードを入力して下さい (例：XXX) に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1023004 {
            get {
                return ResourceManager.GetString("ST1023004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   名称には全角800文字以内で入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1023005 {
            get {
                return ResourceManager.GetString("ST1023005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル名には半角250文字以内で入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1023006 {
            get {
                return ResourceManager.GetString("ST1023006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   最新のバージョンのみチェックを入れて下さい に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1023007 {
            get {
                return ResourceManager.GetString("ST1023007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   有効化通知のみチェックを入れて下さい に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1023008 {
            get {
                return ResourceManager.GetString("ST1023008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   処理状況未更新のみチェックを入れて下さい に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1023009 {
            get {
                return ResourceManager.GetString("ST1023009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基板管理登録のみチェックを入れて下さい に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1023010 {
            get {
                return ResourceManager.GetString("ST1023010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文書移行データ登録のみチェックを入れて下さい に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1023011 {
            get {
                return ResourceManager.GetString("ST1023011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ファイル更新日付から始まる範囲を指定してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1023013 {
            get {
                return ResourceManager.GetString("ST1023013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   作業予定日から始まる範囲を指定してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1023014 {
            get {
                return ResourceManager.GetString("ST1023014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   作業予定日は現在日付以降を指定してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1023016 {
            get {
                return ResourceManager.GetString("ST1023016", resourceCulture);
            }
        }

        #endregion

        #region )配布資料管理の報告書

        /// <summary>
        ///   処理状況の集計を開始します に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1024001 {
            get {
                return ResourceManager.GetString("ST1024001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布元の入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1024002 {
            get {
                return ResourceManager.GetString("ST1024002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文種の入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1024003 {
            get {
                return ResourceManager.GetString("ST1024003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布番号は数値のみです。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1024004 {
            get {
                return ResourceManager.GetString("ST1024004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文書管理番号の入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1024005 {
            get {
                return ResourceManager.GetString("ST1024005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文書管理番号は数値のみです。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1024006 {
            get {
                return ResourceManager.GetString("ST1024006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文書管理番号は6桁以下で入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1024007 {
            get {
                return ResourceManager.GetString("ST1024007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文種は6桁以下で入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1024008 {
            get {
                return ResourceManager.GetString("ST1024008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文書コードは15桁以下で入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1024009 {
            get {
                return ResourceManager.GetString("ST1024009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   分葉番号は数字、アルファベット属性を入力して下さい。分葉番号が1桁以上の場合は、前の番号が登録されているかご確認下さい、分葉番号には3桁以下で入力して下さい に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1024010 {
            get {
                return ResourceManager.GetString("ST1024010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   改訂は2桁以下で入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1024011 {
            get {
                return ResourceManager.GetString("ST1024011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   受入期限日は現在日付以降を指定してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1024012 {
            get {
                return ResourceManager.GetString("ST1024012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   共有フォルダパスの入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1024013 {
            get {
                return ResourceManager.GetString("ST1024013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [次へ]ボタンをクリックして、プレビューをご確認下さい に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1024014 {
            get {
                return ResourceManager.GetString("ST1024014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   [実行]ボタンをクリックして、実行して下さい に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1024015 {
            get {
                return ResourceManager.GetString("ST1024015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   共有フォルダパスのフォルダが存在しません。再度指定して下さい に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1024016 {
            get {
                return ResourceManager.GetString("ST1024016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   選択されていません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST102501 {
            get {
                return ResourceManager.GetString("ST102501", resourceCulture);
            }
        }

        #endregion

        #region )配布資料管理の配布予定リストメンテナンス

        /// <summary>
        ///   出荷年月の入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1031001 {
            get {
                return ResourceManager.GetString("ST1031001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基準日の入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST10310010 {
            get {
                return ResourceManager.GetString("ST10310010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   出荷年月は6桁以下で入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST10310011 {
            get {
                return ResourceManager.GetString("ST10310011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基準日が存在しません。追加して下さい に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST10310012 {
            get {
                return ResourceManager.GetString("ST10310012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   基準日から始まる範囲を指定してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST10310013 {
            get {
                return ResourceManager.GetString("ST10310013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   出荷年月日から始まる範囲を指定してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST10310014 {
            get {
                return ResourceManager.GetString("ST10310014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   第1報送付日時から始まる範囲を指定してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST10310015 {
            get {
                return ResourceManager.GetString("ST10310015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布基準日の入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1031002 {
            get {
                return ResourceManager.GetString("ST1031002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   掲載資料送付状作成年月日の入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1031003 {
            get {
                return ResourceManager.GetString("ST1031003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   掲載資料送付状番号の入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1031004 {
            get {
                return ResourceManager.GetString("ST1031004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   登録者ユーザIDの入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1031005 {
            get {
                return ResourceManager.GetString("ST1031005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   共有フォルダ格納先の入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1031006 {
            get {
                return ResourceManager.GetString("ST1031006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布元コードは6桁の数値を入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1031007 {
            get {
                return ResourceManager.GetString("ST1031007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布資料管理のコードコードの入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1031008 {
            get {
                return ResourceManager.GetString("ST1031008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布資料管理はコードコードは6桁の数値を入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1031009 {
            get {
                return ResourceManager.GetString("ST1031009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   点検者ユーザIDの入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1031010 {
            get {
                return ResourceManager.GetString("ST1031010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入荷側コードの入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1031011 {
            get {
                return ResourceManager.GetString("ST1031011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   出荷側コードの入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1031012 {
            get {
                return ResourceManager.GetString("ST1031012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入荷側コードは6桁以内で入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1031013 {
            get {
                return ResourceManager.GetString("ST1031013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   出荷側コードは6桁以内で入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1031014 {
            get {
                return ResourceManager.GetString("ST1031014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入荷側、出荷側ブリッジは登録済みです に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1031019 {
            get {
                return ResourceManager.GetString("ST1031019", resourceCulture);
            }
        }

        #endregion

        #region )配布資料管理の配布・公開予定

        /// <summary>
        ///   この配布物はCAD管理運用により編集出来ません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032001 {
            get {
                return ResourceManager.GetString("ST1032001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   最新の公開版ではないため改訂することは出来ません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032002 {
            get {
                return ResourceManager.GetString("ST1032002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   最新の公開版ではないため承認することは出来ません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032003 {
            get {
                return ResourceManager.GetString("ST1032003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   受入状況が対策確認書類完了のため、編集出来ません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032004 {
            get {
                return ResourceManager.GetString("ST1032004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   事業部に紐づいているロールが存在しません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032005 {
            get {
                return ResourceManager.GetString("ST1032005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   この配布物は編集出来ません」 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032006 {
            get {
                return ResourceManager.GetString("ST1032006", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布予定日、受入期限日、連絡先の入力は必須です に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032007 {
            get {
                return ResourceManager.GetString("ST1032007", resourceCulture);
            }
        }
        
        /// <summary>
        ///   承認済みのため配布することが出来ません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032008 {
            get {
                return ResourceManager.GetString("ST1032008", resourceCulture);
            }
        }
        
        /// <summary>
        ///   既に取下済みのため取下することが出来ません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032009 {
            get {
                return ResourceManager.GetString("ST1032009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   受入資料在庫報告は存在しません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032010 {
            get {
                return ResourceManager.GetString("ST1032010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   この配布物の更新は出来ません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032011 {
            get {
                return ResourceManager.GetString("ST1032011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布先ロール検索登録ボタンは機械-通則［主任・課長］がログインされた場合に有効になります。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032012 {
            get {
                return ResourceManager.GetString("ST1032012", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布先ロール登録ボタンが非活性になりました。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST10320121 {
            get {
                return ResourceManager.GetString("ST10320121", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布先ロール登録ボタンが活性になりました。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST10320122 {
            get {
                return ResourceManager.GetString("ST10320122", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布先ロール更新ボタンは機械-通則［主任・課長］がログインされた場合に有効になります。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032013 {
            get {
                return ResourceManager.GetString("ST1032013", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布先ロール登録済追加ボタンは機械-通則［主任・課長］がログインされた場合に有効になります。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032014 {
            get {
                return ResourceManager.GetString("ST1032014", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ロールの選択は必須です。選択してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032015 {
            get {
                return ResourceManager.GetString("ST1032015", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布する事業部はありません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032016 {
            get {
                return ResourceManager.GetString("ST1032016", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布先ロール検索登録ボタンが活性になりました に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032017 {
            get {
                return ResourceManager.GetString("ST1032017", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布先ロール検索登録ボタンが非活性になりました に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032018 {
            get {
                return ResourceManager.GetString("ST1032018", resourceCulture);
            }
        }
        
        /// <summary>
        ///   入力した年月と配布予定の年月が異なります。「見通し年月」は配布予定と同じ年月を入力して下さい に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST10320188 {
            get {
                return ResourceManager.GetString("ST10320188", resourceCulture);
            }
        }
        
        /// <summary>
        ///   再配布回数が「0」の場合は配布資料管理番号にアルファベットは入力出来ません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST10320189 {
            get {
                return ResourceManager.GetString("ST10320189", resourceCulture);
            }
        }
        
        /// <summary>
        ///   該当フラグがチェックされているため受入予定を追加することは出来ません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032019 {
            get {
                return ResourceManager.GetString("ST1032019", resourceCulture);
            }
        }
        
        /// <summary>
        ///   この配布物は最新の公開版ではないため受入予定を追加することは出来ません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST10320190 {
            get {
                return ResourceManager.GetString("ST10320190", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布先ロールが追加されています。左一覧のメニュー「有効化する」を押下して下さい に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032020 {
            get {
                return ResourceManager.GetString("ST1032020", resourceCulture);
            }
        }
        
        /// <summary>
        ///   宛先を入力して下さい に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032021 {
            get {
                return ResourceManager.GetString("ST1032021", resourceCulture);
            }
        }
        
        /// <summary>
        ///   送付者情報を入力して下さい に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032022 {
            get {
                return ResourceManager.GetString("ST1032022", resourceCulture);
            }
        }
        
        /// <summary>
        ///   掲載先のデータ件数が0件です に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032023 {
            get {
                return ResourceManager.GetString("ST1032023", resourceCulture);
            }
        }
        
        /// <summary>
        ///   未取下のデータが存在しません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032024 {
            get {
                return ResourceManager.GetString("ST1032024", resourceCulture);
            }
        }
        
        /// <summary>
        ///   公開版ではない配布物が含まれています に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032025 {
            get {
                return ResourceManager.GetString("ST1032025", resourceCulture);
            }
        }
        
        /// <summary>
        ///   点検指摘書番号の入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032026 {
            get {
                return ResourceManager.GetString("ST1032026", resourceCulture);
            }
        }
        
        /// <summary>
        ///   点検指摘書番号は9桁以下の数字を入力して下さい に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032027 {
            get {
                return ResourceManager.GetString("ST1032027", resourceCulture);
            }
        }
        
        /// <summary>
        ///   点検指摘書枝番の入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032028 {
            get {
                return ResourceManager.GetString("ST1032028", resourceCulture);
            }
        }
        
        /// <summary>
        ///   点検指摘書枝番は3桁以下の数字を入力して下さい に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032029 {
            get {
                return ResourceManager.GetString("ST1032029", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設計・製作指示書の入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032030 {
            get {
                return ResourceManager.GetString("ST1032030", resourceCulture);
            }
        }
        
        /// <summary>
        ///   設計・製作指示書は7桁以下の英数字を入力して下さい に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032031 {
            get {
                return ResourceManager.GetString("ST1032031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   承認停止理由の入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032032 {
            get {
                return ResourceManager.GetString("ST1032032", resourceCulture);
            }
        }
        
        /// <summary>
        ///   該当なしの攻勢確認書類完了でき受入完了。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032033 {
            get {
                return ResourceManager.GetString("ST1032033", resourceCulture);
            }
        }
        
        /// <summary>
        ///   資対の攻勢確認書類完了でき受入完了。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032034 {
            get {
                return ResourceManager.GetString("ST1032034", resourceCulture);
            }
        }
        
        /// <summary>
        ///   作番-号機の攻勢確認書類完了でき受入完了。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032035 {
            get {
                return ResourceManager.GetString("ST1032035", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文書管理番号の攻勢確認書類完了でき受入完了。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032036 {
            get {
                return ResourceManager.GetString("ST1032036", resourceCulture);
            }
        }
        
        /// <summary>
        ///   分葉番号の攻勢確認書類完了でき受入完了。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032037 {
            get {
                return ResourceManager.GetString("ST1032037", resourceCulture);
            }
        }
        
        /// <summary>
        ///   作番の攻勢確認書類完了でき受入完了。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032038 {
            get {
                return ResourceManager.GetString("ST1032038", resourceCulture);
            }
        }
        
        /// <summary>
        ///   号機の攻勢確認書類完了でき受入完了。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032039 {
            get {
                return ResourceManager.GetString("ST1032039", resourceCulture);
            }
        }
        
        /// <summary>
        ///   機台の攻勢確認書類完了でき受入完了。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032040 {
            get {
                return ResourceManager.GetString("ST1032040", resourceCulture);
            }
        }
        
        /// <summary>
        ///   作業単位の攻勢確認書類完了でき受入完了。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032041 {
            get {
                return ResourceManager.GetString("ST1032041", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ラインストップの攻勢確認書類完了でき受入完了。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032042 {
            get {
                return ResourceManager.GetString("ST1032042", resourceCulture);
            }
        }
        
        /// <summary>
        ///   軸の攻勢確認書類完了でき受入完了。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032043 {
            get {
                return ResourceManager.GetString("ST1032043", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ロットの攻勢確認書類完了でき受入完了。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032044 {
            get {
                return ResourceManager.GetString("ST1032044", resourceCulture);
            }
        }
        
        /// <summary>
        ///   寸法の攻勢確認書類完了でき受入完了。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032045 {
            get {
                return ResourceManager.GetString("ST1032045", resourceCulture);
            }
        }
        
        /// <summary>
        ///   弁式の攻勢確認書類完了でき受入完了。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032046 {
            get {
                return ResourceManager.GetString("ST1032046", resourceCulture);
            }
        }
        
        /// <summary>
        ///   R/L仕分の攻勢確認書類完了でき受入完了。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032047 {
            get {
                return ResourceManager.GetString("ST1032047", resourceCulture);
            }
        }
        
        /// <summary>
        ///   連結仕分データの攻勢確認書類完了でき受入完了。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032048 {
            get {
                return ResourceManager.GetString("ST1032048", resourceCulture);
            }
        }
        
        /// <summary>
        ///   誤送の攻勢確認書類完了でき受入完了。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032049 {
            get {
                return ResourceManager.GetString("ST1032049", resourceCulture);
            }
        }
        
        /// <summary>
        ///   添付文書管理番号の攻勢確認書類完了でき受入完了。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032050 {
            get {
                return ResourceManager.GetString("ST1032050", resourceCulture);
            }
        }
        
        /// <summary>
        ///   添付分葉番号の攻勢確認書類完了でき受入完了。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032051 {
            get {
                return ResourceManager.GetString("ST1032051", resourceCulture);
            }
        }
        
        /// <summary>
        ///   添付作番の攻勢確認書類完了でき受入完了。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032052 {
            get {
                return ResourceManager.GetString("ST1032052", resourceCulture);
            }
        }
        
        /// <summary>
        ///   添付号機の攻勢確認書類完了でき受入完了。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032053 {
            get {
                return ResourceManager.GetString("ST1032053", resourceCulture);
            }
        }
        
        /// <summary>
        ///   添付機台の攻勢確認書類完了でき受入完了。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032054 {
            get {
                return ResourceManager.GetString("ST1032054", resourceCulture);
            }
        }
        
        /// <summary>
        ///   添付作業単位の攻勢確認書類完了でき受入完了。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032055 {
            get {
                return ResourceManager.GetString("ST1032055", resourceCulture);
            }
        }
        
        /// <summary>
        ///   添付ラインストップの攻勢確認書類完了でき受入完了。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032056 {
            get {
                return ResourceManager.GetString("ST1032056", resourceCulture);
            }
        }
        
        /// <summary>
        ///   添付軸の攻勢確認書類完了でき受入完了。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032057 {
            get {
                return ResourceManager.GetString("ST1032057", resourceCulture);
            }
        }
        
        /// <summary>
        ///   添付ロット、添付弁式の攻勢確認書類完了でき受入完了。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032058 {
            get {
                return ResourceManager.GetString("ST1032058", resourceCulture);
            }
        }
        
        /// <summary>
        ///   添付寸法、添付連結仕分データの攻勢確認書類完了でき受入完了。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032059 {
            get {
                return ResourceManager.GetString("ST1032059", resourceCulture);
            }
        }
        
        /// <summary>
        ///   添付誤送、添付R/L仕分の攻勢確認書類完了でき受入完了。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032060 {
            get {
                return ResourceManager.GetString("ST1032060", resourceCulture);
            }
        }
        
        /// <summary>
        ///   作番-号機が入力されていません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032061 {
            get {
                return ResourceManager.GetString("ST1032061", resourceCulture);
            }
        }
        
        /// <summary>
        ///   作番が入力されていません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032062 {
            get {
                return ResourceManager.GetString("ST1032062", resourceCulture);
            }
        }
        
        /// <summary>
        ///   文書管理番号、分葉番号が入力されていません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032063 {
            get {
                return ResourceManager.GetString("ST1032063", resourceCulture);
            }
        }
        
        /// <summary>
        ///   添付文書管理番号、添付分葉番号が入力されていません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032064 {
            get {
                return ResourceManager.GetString("ST1032064", resourceCulture);
            }
        }
        
        /// <summary>
        ///   配布資料管理番号が入力されていません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032065 {
            get {
                return ResourceManager.GetString("ST1032065", resourceCulture);
            }
        }
        
        /// <summary>
        ///   行政ロール検索登録ボタンは機械-通則［主任・課長］がログインされた場合に有効になります。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1032066 {
            get {
                return ResourceManager.GetString("ST1032066", resourceCulture);
            }
        }
        
        /// <summary>
        ///   行政ロール登録ボタンが活性になりました。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST10320661 {
            get {
                return ResourceManager.GetString("ST10320661", resourceCulture);
            }
        }
        
        /// <summary>
        ///   行政ロール登録ボタンが非活性になりました。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST10320662 {
            get {
                return ResourceManager.GetString("ST10320662", resourceCulture);
            }
        }
        
        /// <summary>
        ///   行政ロール更新ボタンが活性になりました。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST10320672 {
            get {
                return ResourceManager.GetString("ST10320672", resourceCulture);
            }
        }
        
        /// <summary>
        ///   行政ロール更新ボタンが非活性になりました。 に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST10320673 {
            get {
                return ResourceManager.GetString("ST10320673", resourceCulture);
            }
        }

        #endregion
        
        #region )配布資料ワークフロー権限管理

        /// <summary>
        ///   操作により、該当の対象データは存在しなくなりました。再度検索を行って下さい に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1050001 {
            get {
                return ResourceManager.GetString("ST1050001", resourceCulture);
            }
        }

        /// <summary>
        ///   ワークフローコード の入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1050003 {
            get {
                return ResourceManager.GetString("ST1050003", resourceCulture);
            }
        }

        /// <summary>
        ///   事業部の入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1050006 {
            get {
                return ResourceManager.GetString("ST1050006", resourceCulture);
            }
        }

        /// <summary>
        ///   ロールの入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1050007 {
            get {
                return ResourceManager.GetString("ST1050007", resourceCulture);
            }
        }

        /// <summary>
        ///   対象の記載がありません。該当作業を行ってください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1050009 {
            get {
                return ResourceManager.GetString("ST1050009", resourceCulture);
            }
        }

        /// <summary>
        ///   処理ユーザID の入力は必須です に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1050010 {
            get {
                return ResourceManager.GetString("ST1050010", resourceCulture);
            }
        }

        /// <summary>
        ///   半角英数及び「_-@.」以外の文字（全角文字等）は使用できません に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1050011 {
            get {
                return ResourceManager.GetString("ST1050011", resourceCulture);
            }
        }

        /// <summary>
        ///   作番-号機、作番、機台で重複する行が存在します。1作番2編集のまま登録したい場合は、支給セットで実施して下さい に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1050012 {
            get {
                return ResourceManager.GetString("ST1050012", resourceCulture);
            }
        }

        /// <summary>
        ///   文書件名 の入力は必須です。入力してください に一致するローカライズされた文字列を検索します。
        /// </summary>
        public static string ST1050013 {
            get {
                return ResourceManager.GetString("ST1050013", resourceCulture);
            }
        }
        #endregion

        #endregion
    }
}
