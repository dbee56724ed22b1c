 namespace EasyFNSearch
 {
     /// <summary>
     /// The order must match the result ListView columns, because values are used as column
     /// indexes.
     /// </summary>
     internal enum Col
     {
         Folder,  // e.Column = 0;  フォルダ名
         File,    // １ ファイル名
         Ext,     // ２ 拡張子
         Size,    // ３ サイズ
         Update,  // ４ 更新日時
         Create,  // ５ 作成日時
         Access,  // ６ アクセス日時
         S,       // ７ システムファイル
         H,       // ８ 隠し属性
         R,       // ９ 読み取り専用
         Di,      // 10 ディレクトリ
         Rp,      // 11 再解析ポイント
         /// <summary>
         /// Error is index 12, one past ColumnCount.
         /// </summary>
         Error    // 12 エラー
     }
 }
