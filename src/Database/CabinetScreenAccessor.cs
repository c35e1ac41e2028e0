/*
 * Reads cabinet coefficient databases and merges them into one screen-sized database.
 * GetAllCabinetSize lists each cabinet's pixel size so a layout can be built. ConvertToScreen
 * takes the placed cabinets and reads each one's coefficient bytes from its own database. It
 * copies them row by row into one array covering the whole screen and writes that array as the
 * single row of a fresh database with the same table layout. Source databases are opened
 * read-only, and errors in the database work come back as result codes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Mono.Data.Sqlite;
using Nova.Windows.GetBoxesTopology;

namespace Nova.Database
{
    /// <summary>
    /// 箱体系数数据库为SQLite文件，表Cabinet(CabinetID, PixelRows, PixelCols, Coef)，
    /// Coef按行存放每个像素一个字节的系数
    /// </summary>
    public class CabinetScreenAccessor : ICabinetScreenAccessor
    {
        public CabinetDBOperateResType GetAllCabinetSize(string dbPath, out Dictionary<string, OneCabinetInfo> cabinets)
        {
            // The out dictionary is assigned before any check, so callers get an empty one even on
            // failure.
            cabinets = new Dictionary<string, OneCabinetInfo>();
            if (!File.Exists(dbPath))
            {
                return CabinetDBOperateResType.FileNotExist;
            }
            try
            {
                // A file that is not SQLite, or that has no Cabinet table, throws here and is
                // reported as NotCabinetDatabase.
                using (SqliteConnection connection = Open(dbPath))
                using (SqliteCommand command = new SqliteCommand("SELECT CabinetID, PixelRows, PixelCols FROM Cabinet", connection))
                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    while (reader.Read())
                    {
                        OneCabinetInfo info = new OneCabinetInfo();
                        info.PixelRows = reader.GetInt64(1);
                        info.PixelCols = reader.GetInt64(2);
                        // If a CabinetID repeats, the last row read wins.
                        cabinets[reader.GetString(0)] = info;
                    }
                }
            }
            catch (Exception)
            {
                return CabinetDBOperateResType.NotCabinetDatabase;
            }
            // A readable database with no rows gives NoCabinet along with the empty dictionary.
            return cabinets.Count == 0 ? CabinetDBOperateResType.NoCabinet : CabinetDBOperateResType.OperateSuccessful;
        }

        public CabinetDBOperateResType ConvertToScreen(List<OneConvertInfo> convertInfos, string screenFilePath)
        {
            // The screen size is the furthest end pixel plus one in each direction. Cabinets
            // ending at row 127 and column 255 give a 128 x 256 screen, and pixels that no cabinet
            // covers stay zero.
            long rows = 0;
            long cols = 0;
            foreach (OneConvertInfo info in convertInfos)
            {
                rows = Math.Max(rows, info.EndRow + 1);
                cols = Math.Max(cols, info.EndCol + 1);
            }
            byte[] screen = new byte[rows * cols];
            try
            {
                foreach (OneConvertInfo info in convertInfos)
                {
                    if (info.IsBlank)
                    {
                        continue;
                    }
                    // Each cabinet reopens its source database. An ID with no row gives null and
                    // stops the whole conversion with NoCabinet before anything is written.
                    byte[] coef = ReadCoef(info.FilePath, info.CabinetID);
                    if (coef == null)
                    {
                        return CabinetDBOperateResType.NoCabinet;
                    }
                    for (long r = 0; r < info.PixelRows; r++)
                    {
                        // Row r starts at r × PixelCols in the cabinet's bytes and at (StartRow +
                        // r) × cols + StartCol in the screen. For example, StartRow 64, StartCol
                        // 128, cols 256 and r 1 give 65 × 256 + 128 = 16768.
                        Array.Copy(coef, r * info.PixelCols, screen, (info.StartRow + r) * cols + info.StartCol, info.PixelCols);
                    }
                }

                // Deleting first lets CREATE TABLE run on an empty file instead of failing on an
                // existing table.
                if (File.Exists(screenFilePath))
                {
                    File.Delete(screenFilePath);
                }
                using (SqliteConnection connection = new SqliteConnection("Data Source=" + screenFilePath + ";Version=3"))
                {
                    connection.Open();
                    using (SqliteCommand create = new SqliteCommand("CREATE TABLE Cabinet (CabinetID TEXT PRIMARY KEY, PixelRows INTEGER, PixelCols INTEGER, Coef BLOB)", connection))
                    {
                        create.ExecuteNonQuery();
                    }
                    using (SqliteCommand insert = new SqliteCommand("INSERT INTO Cabinet (CabinetID, PixelRows, PixelCols, Coef) VALUES (@id, @rows, @cols, @coef)", connection))
                    {
                        // The row's ID is the output file name without its extension, and its size
                        // is the whole screen, so GetAllCabinetSize can read the result back.
                        insert.Parameters.AddWithValue("@id", Path.GetFileNameWithoutExtension(screenFilePath));
                        insert.Parameters.AddWithValue("@rows", rows);
                        insert.Parameters.AddWithValue("@cols", cols);
                        insert.Parameters.AddWithValue("@coef", screen);
                        insert.ExecuteNonQuery();
                    }
                }
            }
            catch (Exception)
            {
                // Failures while reading coefficients, deleting the old file or writing all map to
                // WriteFailed.
                return CabinetDBOperateResType.WriteFailed;
            }
            return CabinetDBOperateResType.OperateSuccessful;
        }

        private static byte[] ReadCoef(string dbPath, string cabinetID)
        {
            using (SqliteConnection connection = Open(dbPath))
            using (SqliteCommand command = new SqliteCommand("SELECT Coef FROM Cabinet WHERE CabinetID = @id", connection))
            {
                command.Parameters.AddWithValue("@id", cabinetID);
                // The cast gives null both when no row matches and when Coef is not a blob.
                return command.ExecuteScalar() as byte[];
            }
        }

        /// <summary>
        /// The caller owns the returned open connection and must dispose it.
        /// </summary>
        private static SqliteConnection Open(string dbPath)
        {
            SqliteConnection connection = new SqliteConnection("Data Source=" + dbPath + ";Version=3;Read Only=True");
            connection.Open();
            return connection;
        }
    }
}
