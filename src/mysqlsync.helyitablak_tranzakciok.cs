/*
 * Copies table definitions from a central MySQL server into a local MySQL database, and sends
 * locally recorded courier transactions back up to the server. helyitablacheck first fills
 * fm.etteremlista with the restaurant list. It then creates, under one local transaction, any
 * missing local tables named in rendelestablak and tablak from the server's column and index
 * definitions, plus hazhoz_futartranzakcio and its currency columns. transzinkron runs only while
 * status is 1: it inserts every local hazhoz_futartranzakcio row into the server table in one
 * server transaction, empties the local table after the server commit, and refreshes the stock
 * view when the server row count grows. Failures set status to 0, store message and stack trace in
 * statuserr and report them through fm.hiba.
 */
using System;
using System.Linq;


using MySql.Data.MySqlClient;
using System.Data.SQLite;
using System.Net.Mail;




namespace RalnoBex
{
    public partial class mysqlsync
    {

        /// <summary>
        /// Returns the shared status field. This method only ever sets it to 0 on failure, so on
        /// success the caller gets whatever value status already held. Two connections stay open
        /// together: myDb reads from the server, and myDBhelyi receives the local DDL.
        /// </summary>
        protected int helyitablacheck()
        {
            try
            {


                // The server connection is only read from here: the restaurant count and list,
                // SHOW COLUMNS and SHOW INDEX.
                using (MySqlConnection myDb = new MySqlConnection(fm.myConnectionString))
                {
                    myDb.Open();
                    
                    string sql = "";
                    using (MySqlConnection myDBhelyi = new MySqlConnection(fm.DBdstring))
                    {
                        myDBhelyi.Open();

                        // Local DDL commands are given this transaction. Any exception inside the
                        // inner try, including a failed server read, rolls it back and is logged
                        // there, so the outer handler does not see it.
                        using (MySqlTransaction trans = myDBhelyi.BeginTransaction())
                        {
                            try
                            {



                                int darab = 0;
                                // When raktaradatbazis is 1, the restaurant list comes from the
                                // server table. Any other value yields one placeholder restaurant
                                // with id 1 and an empty name.
                                if (raktaradatbazis == 1)
                                {

                                    sql = "SELECT COUNT(*) as darab FROM raktar_ettermek";
                                    using (MySqlCommand comm = new MySqlCommand(sql, myDb))
                                    {
                                        using (MySqlDataReader dr = comm.ExecuteReader())
                                        {
                                            dr.Read();
                                            darab = Convert.ToInt32(dr["darab"]);
                                            // An empty server table still gets an array of length
                                            // 1, but no row is read, so slot 0 stays null. With 3
                                            // rows the array has length 3, and each slot is filled
                                            // in ettermekid order.
                                            if (darab == 0) darab = 1;
                                        }
                                    }
                                    // The array is sized from the count taken just before. The
                                    // following SELECT fills slots 0 up to darab-1 in ascending
                                    // ettermekid order.
                                    fm.etteremlista = new etteremtipus[darab];
                                    sql = "SELECT * FROM raktar_ettermek ORDER BY ettermekid";
                                    using (MySqlCommand comm = new MySqlCommand(sql, myDb))
                                    {
                                        using (MySqlDataReader dr = comm.ExecuteReader())
                                        {
                                            int i = 0;
                                            while (dr.Read())
                                            {
                                                fm.etteremlista[i] = new etteremtipus();
                                                fm.etteremlista[i].ettermekid = Convert.ToInt32(dr["ettermekid"]);
                                                fm.etteremlista[i].etteremnev = dr["etteremnev"].ToString();
                                                
                                                i++;

                                            }
                                        }
                                    }



                                }
                                else
                                {
                                 

                                    darab = 1;
                                    fm.etteremlista = new etteremtipus[darab];
                                    fm.etteremlista[0] = new etteremtipus();

                                    fm.etteremlista[0].ettermekid = 1;
                                    fm.etteremlista[0].etteremnev = "";

                                }  



                                // van becomes 1 only when information_schema returns no row,
                                // meaning the table is missing. The lookup is tied to the schema
                                // named hazhozszallitas, so it finds the table only when the local
                                // database carries that name.
                                int van = 0;
                                sql = "select  * from information_schema.`TABLES` WHERE table_schema = 'hazhozszallitas' AND table_name = 'hazhoz_futartranzakcio'";
                                using (MySqlCommand comm = new MySqlCommand(sql, myDBhelyi ))
                                {
                                    using (MySqlDataReader dr = comm.ExecuteReader())
                                    {
                                        if (!dr.HasRows)
                                            van = 1;


                                    }
                                }
                                if (van == 1)
                                {
                                    // The table is created with ft_penznem and ft_arfolyam already
                                    // present, so a freshly created table passes the column check
                                    // below and skips the ALTER. Like every locally created table,
                                    // it also gets the extra syncfel column.
                                    sql = "CREATE TABLE IF NOT EXISTS hazhoz_futartranzakcio ( `futartranzakcioid` bigint(20) NOT NULL ,  hazhoz_futartranzakcio_etteremid INTEGER NOT NULL, `futar_id` bigint(20) NOT NULL,  `osszeg` REAL NOT NULL,  `tipus` tinyint(4) NOT NULL, ft_munkanap_id  bigint(20) NULL,tranzakcioido datetime,  ft_penznem BIGINT(20) NULL DEFAULT '0' , ft_arfolyam DOUBLE NULL DEFAULT '1',  syncfel tinyint,   PRIMARY KEY (`futartranzakcioid`))";
                                    using (MySqlCommand comm = new MySqlCommand(sql, myDBhelyi))
                                    {
                                        comm.Transaction = trans;
                                        comm.ExecuteNonQuery();
                                    }
                                }

                                int vanar = 0;

                                // This upgrades older local tables created without the currency
                                // columns. Whether ft_arfolyam is present decides alone whether
                                // both columns are added.
                                sql = "select* from information_schema.`COLUMNS` WHERE table_schema = 'hazhozszallitas' AND table_name = 'hazhoz_futartranzakcio' AND COLUMN_NAME = 'ft_arfolyam'";
                                using (MySqlCommand comm = new MySqlCommand(sql, myDBhelyi))
                                {
                                    using (MySqlDataReader dr = comm.ExecuteReader())
                                    {
                                        if (!dr.HasRows)
                                            vanar = 1;


                                    }
                                }
                                if (vanar == 1)
                                {
                                    // Both columns are added in one statement, after
                                    // tranzakcioido, with defaults of 0 for the currency and 1 for
                                    // the rate. Existing rows then read as currency 0 at rate 1.
                                    sql = @"ALTER TABLE `hazhoz_futartranzakcio`
	                                    ADD COLUMN `ft_penznem` BIGINT NULL DEFAULT '0' AFTER `tranzakcioido`,
	                                    ADD COLUMN `ft_arfolyam` DOUBLE NULL DEFAULT '1' AFTER `ft_penznem`;";
                                    using (MySqlCommand comm = new MySqlCommand(sql, myDBhelyi))
                                    {
                                        comm.Transaction = trans;
                                        comm.ExecuteNonQuery();
                                    }
                                }

                                // Column 0 of each rendelestablak row holds a table name. Only
                                // tables missing locally are created; existing local tables are
                                // left untouched even if the server definition differs.
                                for (int i = 0; i < rendelestablak.GetLength(0); i++)
                                {

                                    van = 0;
                                    // Only HasRows is tested, so selecting the constant 1 is
                                    // enough.
                                    sql = "select 1 from information_schema.`TABLES` WHERE table_schema = 'hazhozszallitas' AND table_name = '" + rendelestablak[i, 0] + "'";
                                    using (MySqlCommand comm = new MySqlCommand(sql, myDBhelyi))
                                    {
                                        using (MySqlDataReader dr = comm.ExecuteReader())
                                        {
                                            if (!dr.HasRows)
                                                van = 1;


                                        }
                                    }
                                    if (van == 1)
                                    {
                                        // Column definitions come from the server copy of the
                                        // table through myDb. The resulting CREATE TABLE runs on
                                        // the local connection.
                                        sql = "SHOW COLUMNS FROM " + rendelestablak[i, 0];
                                        using (MySqlCommand comm = new MySqlCommand(sql, myDb))
                                        {
                                            using (MySqlDataReader dr = comm.ExecuteReader())
                                            {

                                                // Each SHOW COLUMNS row adds Field, Type, NULL or
                                                // NOT NULL (from the Null column) and the
                                                // defaultresz text. For columns id int with Null NO
                                                // and nev varchar(50) with Null YES, the text
                                                // becomes "CREATE TABLE t (id int NOT NULL " plus
                                                // the first default text, then ",nev varchar(50)
                                                // NULL " plus the second.
                                                sql = "CREATE TABLE " + rendelestablak[i, 0] + " (";
                                                // var tells whether a row is current. Reading one
                                                // row ahead is how the last column is recognised, so
                                                // a comma goes only between columns and never after
                                                // the last one.
                                                bool var = dr.Read();
                                                while (var)
                                                {
                                                    string tipus = dr["Type"].ToString();

                                                    // defaultresz writes the DEFAULT clause.
                                                    sql = sql + dr["Field"].ToString() + " " + tipus + ((dr["Null"].ToString() == "NO") ? " NOT NULL " : " NULL ") + defaultresz(dr["Default"]);

                                                    var = dr.Read();
                                                    if (var)
                                                        sql = sql + ",";
                                                }


                                            }
                                        }
                                        // The server's column list is closed with an extra local
                                        // syncfel TINYINT column.
                                        sql = sql + ",syncfel TINYINT)";
                                        using (MySqlCommand comm = new MySqlCommand(sql, myDBhelyi))
                                        {
                                            comm.Transaction = trans;
                                            comm.ExecuteNonQuery();
                                        }

                                        // SHOW INDEX returns one row per indexed column.
                                        // Consecutive rows with the same Key_name belong to one
                                        // index, and their columns are joined with commas into one
                                        // CREATE INDEX statement.
                                        sql = "SHOW index from " + rendelestablak[i, 0];
                                        string utolso = "";
                                        using (MySqlCommand comm = new MySqlCommand(sql, myDb))
                                        {
                                            // Clearing sql does not affect comm, whose command
                                            // text was fixed when it was constructed. From here
                                            // on, sql holds one CREATE INDEX statement at a time.
                                            sql = "";
                                            using (MySqlDataReader dr = comm.ExecuteReader())
                                            {

                                                while (dr.Read())
                                                {

                                                    // A new Key_name means the previous statement is
                                                    // complete, so it is closed and run locally before
                                                    // the next one starts. comm1 can run on myDBhelyi
                                                    // while dr is open because dr reads from the
                                                    // separate server connection.
                                                    if (utolso != dr["Key_name"].ToString())
                                                    {
                                                        if (sql != "")
                                                        {
                                                            sql = sql + ")";

                                                            using (MySqlCommand comm1 = new MySqlCommand(sql, myDBhelyi))
                                                            {
                                                                comm1.Transaction = trans;
                                                                comm1.ExecuteNonQuery();
                                                            }

                                                        }
                                                        // The server primary key becomes a local unique
                                                        // index named <table>_primary, not a primary key.
                                                        // Other indexes are named <table>_<Key_name> and are
                                                        // unique when Non_unique is not "1". For example,
                                                        // key idx_a on table rendeles becomes
                                                        // rendeles_idx_a.
                                                        if (dr["Key_name"].ToString().ToLower() == "primary")
                                                        {
                                                            sql = "CREATE UNIQUE INDEX " + rendelestablak[i, 0] + "_primary ON " + rendelestablak[i, 0] + " (";
                                                        }
                                                        else
                                                        {
                                                            if (dr["Non_unique"].ToString() == "1")
                                                                sql = "CREATE INDEX " + rendelestablak[i, 0] + "_" + dr["Key_name"].ToString() + " ON " + rendelestablak[i, 0] + " (";
                                                            else
                                                                sql = "CREATE UNIQUE INDEX " + rendelestablak[i, 0] + "_" + dr["Key_name"].ToString() + " ON " + rendelestablak[i, 0] + "(";

                                                        }
                                                        // Collation "A" gives ASC. Any other value,
                                                        // including an empty one, gives DESC.
                                                        if (dr["Collation"].ToString() == "A")
                                                            sql = sql + dr["Column_name"].ToString() + " ASC";
                                                        else
                                                            sql = sql + dr["Column_name"].ToString() + " DESC";
                                                        // utolso keeps the current index name, so later rows
                                                        // with the same name add columns instead of starting
                                                        // a new statement.
                                                        utolso = dr["Key_name"].ToString();
                                                    }
                                                    else
                                                    {
                                                        if (dr["Collation"].ToString() == "A")
                                                            sql = sql + "," + dr["Column_name"].ToString() + " ASC";
                                                        else
                                                            sql = sql + "," + dr["Column_name"].ToString() + " DESC";
                                                    }

                                                }
                                                // The last index is never followed by a new
                                                // Key_name, so it is closed and run after the loop.
                                                // A table without indexes leaves sql empty, and
                                                // nothing runs.
                                                if (sql != "")
                                                {
                                                    sql = sql + ")";

                                                    using (MySqlCommand comm1 = new MySqlCommand(sql, myDBhelyi))
                                                    {
                                                        comm1.Transaction = trans;
                                                        comm1.ExecuteNonQuery();
                                                    }

                                                }
                                            }
                                        }


                                    }
                                }


                                // Same copy process for the tables in tablak, except
                                // raktar_ettermek, whose local definition is fixed in code. Its
                                // indexes are still copied from the server.
                                for (int i = 0; i < tablak.GetLength(0); i++)
                                {

                                    van = 0;
                                    sql = "select 1 from information_schema.`TABLES` WHERE table_schema = 'hazhozszallitas' AND table_name = '" + tablak[i, 0] + "'";
                                    using (MySqlCommand comm = new MySqlCommand(sql, myDBhelyi))
                                    {
                                        using (MySqlDataReader dr = comm.ExecuteReader())
                                        {
                                            if (!dr.HasRows)
                                                van = 1;


                                        }
                                    }
                                    if (van == 1)
                                    {

                                        // The fixed raktar_ettermek definition already ends with
                                        // syncfel, so only the other branch adds the ",syncfel
                                        // TINYINT)" suffix.
                                        if (tablak[i, 0] == "raktar_ettermek")
                                        {
                                            sql = "CREATE TABLE raktar_ettermek (ettermekid INTEGER NOT NULL, etteremnev VARCHAR(50) NULL, rendeles BIGINT, asztal_rendeles BIGINT, rendeles_kifizetes BIGINT, rendeles_szamlak BIGINT, asztal_rendeles_szamlak BIGINT, errorlog BIGINT, hazhoz_netpincer BIGINT, hazhoz_ehenhalok BIGINT,  hazhoz_honlap BIGINT,  hazhoz_stornoblokk BIGINT, hazhoz_futartranzakcio BIGINT, netpincerapi VARCHAR(50), ehenhalokapi VARCHAR(50) , honlapapi VARCHAR(200), maxgep INTEGER,  syncfel TINYINT)";




                                        }

                                        else
                                        {




                                            sql = "SHOW COLUMNS from " + tablak[i, 0];
                                            using (MySqlCommand comm = new MySqlCommand(sql, myDb))
                                            {
                                                using (MySqlDataReader dr = comm.ExecuteReader())
                                                {

                                                    sql = "CREATE TABLE " + tablak[i, 0] + " (";
                                                    bool var = dr.Read();
                                                    while (var)
                                                    {
                                                        string tipus = dr["Type"].ToString();

                                                        sql = sql + dr["Field"].ToString() + " " + tipus + ((dr["Null"].ToString() == "NO") ? " NOT NULL " : " NULL ") + defaultresz(dr["Default"]);

                                                        var = dr.Read();
                                                        if (var)
                                                            sql = sql + ",";
                                                    }


                                                }
                                            }
                                            sql = sql + ",syncfel TINYINT)";

                                        }
                                        using (MySqlCommand comm = new MySqlCommand(sql, myDBhelyi))
                                        {
                                            comm.Transaction = trans;
                                            comm.ExecuteNonQuery();
                                        }
                                        // Indexes are copied as for rendelestablak: consecutive
                                        // SHOW INDEX rows with one Key_name form one CREATE INDEX,
                                        // and the primary key becomes <table>_primary.
                                        sql = "SHOW index from " + tablak[i, 0];
                                        using (MySqlCommand comm = new MySqlCommand(sql, myDb))
                                        {
                                            using (MySqlDataReader dr = comm.ExecuteReader())
                                            {
                                                // utolso and sql start empty for each table, so no
                                                // statement carries over from the previous table.
                                                string utolso = "";
                                                sql = "";
                                                while (dr.Read())
                                                {

                                                    if (utolso != dr["Key_name"].ToString())
                                                    {
                                                        if (sql != "")
                                                        {
                                                            sql = sql + ")";

                                                            using (MySqlCommand comm1 = new MySqlCommand(sql, myDBhelyi))
                                                            {
                                                                comm1.Transaction = trans;
                                                                comm1.ExecuteNonQuery();
                                                            }

                                                        }
                                                        if (dr["Key_name"].ToString().ToLower() == "primary")
                                                        {
                                                            sql = "CREATE UNIQUE INDEX " + tablak[i, 0] + "_primary ON " + tablak[i, 0] + " (";
                                                        }
                                                        else
                                                        {
                                                            if (dr["Non_unique"].ToString() == "1")
                                                                sql = "CREATE INDEX " + tablak[i, 0] + "_" + dr["Key_name"].ToString() + " ON " + tablak[i, 0] + " (";
                                                            else
                                                                sql = "CREATE UNIQUE INDEX " + tablak[i, 0] + "_" + dr["Key_name"].ToString() + " ON " + tablak[i, 0] + "(";

                                                        }
                                                        if (dr["Collation"].ToString() == "A")
                                                            sql = sql + dr["Column_name"].ToString() + " ASC";
                                                        else
                                                            sql = sql + dr["Column_name"].ToString() + " DESC";
                                                        utolso = dr["Key_name"].ToString();
                                                    }
                                                    else
                                                    {
                                                        if (dr["Collation"].ToString() == "A")
                                                            sql = sql + "," + dr["Column_name"].ToString() + " ASC";
                                                        else
                                                            sql = sql + "," + dr["Column_name"].ToString() + " DESC";
                                                    }

                                                }
                                                // The last index of this table is flushed after the
                                                // loop; with no index rows, nothing runs.
                                                if (sql != "")
                                                {
                                                    sql = sql + ")";

                                                    using (MySqlCommand comm1 = new MySqlCommand(sql, myDBhelyi))
                                                    {
                                                        comm1.Transaction = trans;
                                                        comm1.ExecuteNonQuery();
                                                    }

                                                }
                                            }
                                        }


                                    }
                                }

                                // This commit is reached only when the restaurant read, every
                                // existence check and every DDL step above have succeeded.
                                trans.Commit();

                            }
                            catch (Exception ex)
                            {
                                // The exception is not rethrown, so status 0 reaches the caller
                                // through the final return.
                                trans.Rollback();
                                status = 0;
                                statuserr = ex.Message + ex.StackTrace.ToString();
                                fm.hiba(statuserr);

                            }
                        }
                    }
                }


            }

            catch (Exception e)
            {


                // Failures to create or open either connection, or to begin the transaction, end
                // up here.
                status = 0;
                statuserr = e.Message + e.StackTrace.ToString();
                fm.hiba(statuserr);
            }
            return status;

        }


        #region transzinkron
        /// <summary>
        /// Opens a server connection and passes it to the overload. The overload does nothing while
        /// status is not 1, so after a failed helyitablacheck this call sends no data.
        /// </summary>
        public void transzinkron()
        {
            try
            {




                using (MySqlConnection myDB = new MySqlConnection(fm.myConnectionString))
                {
                    myDB.Open();
                    
                    transzinkron(myDB);
                }  






            }
            catch (Exception ex)
            {
                // The overload catches its own exceptions, so this handler sees failures to create
                // or open the server connection.
                status = 0;
                statuserr = ex.Message + ex.StackTrace.ToString();
                fm.hiba(statuserr);
            }

        }



        /// <summary>
        /// myDB is used only for the state check. The upload runs on a second server connection,
        /// myDB1, opened from the same connection string, and local rows are read through
        /// myDBhelyi.
        /// </summary>
        public void transzinkron(MySqlConnection myDB)
        {

            // Both conditions are needed: an open connection and status equal to 1. Otherwise the
            // call returns without touching either database.
            if (myDB.State != System.Data.ConnectionState.Open || status !=1)
                return;
            
            string sql = "";
            try
            {



              



                using (MySqlConnection myDBhelyi = new MySqlConnection(fm.DBdstring))
                {

                    myDBhelyi.Open();

                    // hiba becomes 1 at the first insert error that is not a duplicate, and after
                    // the loop it decides between committing and rolling back.
                    int hiba = 0;
                  
                    

                    // Every local row is sent on every run. Rows stay local until the delete that
                    // follows a successful server commit, so the local table works as an outgoing
                    // queue.
                    sql = "SELECT * FROM hazhoz_futartranzakcio";
                    using (MySqlConnection myDB1 = new MySqlConnection(fm.myConnectionString))
                    {
                        myDB1.Open();
                        // All inserts share one server transaction, so the server receives the
                        // batch as a whole when it commits.
                        using (MySqlTransaction trans = myDB1.BeginTransaction())
                        {
                            try
                            {


                              
                                

                                using (MySqlCommand comm = new MySqlCommand(sql, myDBhelyi))
                                {
                                    using (MySqlDataReader dr = comm.ExecuteReader())
                                    {
                                        while (dr.Read())
                                        {
                                            

                                                    // The local column osszeg is bound to the parameter
                                                    // named @rosszeg. The column list matches the local
                                                    // table except syncfel, which stays local.
                                                    sql = "INSERT INTO hazhoz_futartranzakcio (hazhoz_futartranzakcio_etteremid, futartranzakcioid, tipus, futar_id, osszeg, ft_munkanap_id, tranzakcioido, ft_penznem, ft_arfolyam) VALUES (@etteremid, @futartranzakcioid, @tipus, @futar_id, @rosszeg, @ft_munkanap_id, @tranzakcioido, @ft_penznem, @ft_arfolyam)";

                                                    using (MySqlCommand comm1 = new MySqlCommand(sql, myDB1))
                                                    {
                                                        try
                                                        {

                                                            // Restaurant id, type and courier id are passed as
                                                            // strings. The other values go through as read, so a
                                                            // database NULL arrives as DBNull and is sent as
                                                            // NULL.
                                                            comm1.Parameters.AddWithValue("@etteremid", dr["hazhoz_futartranzakcio_etteremid"].ToString());
                                                            comm1.Parameters.AddWithValue("@futartranzakcioid", dr["futartranzakcioid"]);
                                                            comm1.Parameters.AddWithValue("@tipus", dr["tipus"].ToString());
                                                            comm1.Parameters.AddWithValue("@futar_id", dr["futar_id"].ToString());



                                                            comm1.Parameters.AddWithValue("@rosszeg", dr["osszeg"]);
                                                            
                                                            comm1.Parameters.AddWithValue("@tranzakcioido", dr["tranzakcioido"]);
                                                            comm1.Parameters.AddWithValue("@ft_munkanap_id", dr["ft_munkanap_id"] );
                                                            comm1.Parameters.AddWithValue("@ft_penznem", dr["ft_penznem"]);
                                                            comm1.Parameters.AddWithValue("@ft_arfolyam", dr["ft_arfolyam"]);

                                                            comm1.Transaction = trans;
                                                            comm1.ExecuteNonQuery();
                                                        }
                                                        catch (Exception ex)
                                                        {

                                                       

                                                            // An error whose message contains "duplicate", in
                                                            // any case, is treated as the row already being on
                                                            // the server, for example from a run whose local
                                                            // delete failed. Such a row is skipped and the batch
                                                            // continues.
                                                            if (ex.Message.ToLower().IndexOf("duplicate") == -1)
                                                            {
                                                                hiba = 1;
                                                                trans.Rollback();
                                                                status = 0;
                                                                fm.hiba(ex.Message + ex.StackTrace.ToString());
                                                            }

                                                        }
                                                    }
                                                }
                                        dr.Close();

                                    }
                                }
                                // Only a batch without non-duplicate errors is committed, and only
                                // then is the local table cleared.
                                if (hiba == 0)
                                {
                                    trans.Commit();
                                    // trans2 belongs to the local connection and is separate from
                                    // trans on the server. By now the server commit has already
                                    // happened.
                                    using (MySqlTransaction trans2 = myDBhelyi.BeginTransaction())
                                    {
                                        try
                                        {
                                            // The local table is emptied in its own transaction
                                            // after the server commit. If the delete fails, it is
                                            // rolled back and the rows stay local; the next run
                                            // resends them as duplicates.
                                            sql = "DELETE FROM hazhoz_futartranzakcio";
                                            using (MySqlCommand comm = new MySqlCommand(sql, myDBhelyi))
                                            {
                                                comm.Transaction = trans2;
                                                comm.ExecuteNonQuery();
                                            }
                                            trans2.Commit();

                                        }
                                        catch (Exception ex)
                                        {
                                            // Returning here skips the server row count check
                                            // below.
                                            hiba = 1;

                                            trans2.Rollback();
                                            status = 0;
                                            statuserr = ex.Message + ex.StackTrace.ToString();
                                            fm.hiba(ex.Message + ex.StackTrace.ToString());
                                            
                                            return;
                                        }


                                    }

                                   
                                }
                                // The server commit happens before the local delete above. Here
                                // the server transaction is only rolled back after an insert error.
                                if (hiba != 0)
                                    trans.Rollback();


                            }
                            catch (Exception ex)
                            {
                                // Exceptions outside the per-insert catch, such as a failed local
                                // read or a failed server commit, roll back the server batch and
                                // end the call before the count check.
                                trans.Rollback();
                                status = 0;
                                statuserr = ex.Message + ex.StackTrace.ToString();
                                fm.hiba(ex.Message + ex.StackTrace.ToString());
                                
                                return;

                            }
                        }


                        // Counts the server rows. This also runs after a rolled-back batch,
                        // because that path does not return. trandarab keeps the largest count
                        // seen: with trandarab 10 and a count of 12, it becomes 12 and
                        // fm.rovancsfrissit is called; a count of 10 or less changes nothing.
                        sql = "SELECT IFNULL(COUNT(*), 0) as maxid FROM hazhoz_futartranzakcio";
                        using (MySqlCommand comm = new MySqlCommand(sql, myDB1))
                        {
                            using (MySqlDataReader dr = comm.ExecuteReader())
                            {
                                dr.Read();
                                if (trandarab < Convert.ToInt32(dr["maxid"]))
                                {

                                    trandarab = Convert.ToInt32(dr["maxid"]);
                                    fm.rovancsfrissit();
                                }
                            }
                        }


                        myDBhelyi.Close();
                    }



                }



           


            }
            catch (Exception ex)
            {
                // Failures to open the local connection or myDB1 end up here, leaving status at 0
                // so later calls send nothing.
                status = 0;
                statuserr = ex.Message + ex.StackTrace;
                fm.hiba(ex.Message + ex.StackTrace.ToString());
             
            }

        }


        #endregion transzinkron






    }






}
