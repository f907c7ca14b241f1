/*
 * Acts as the business-logic gateway between callers and data-access modules. Each call names a
 * module, or derives one from a typed DataSet's namespace, plus a connection. The module is loaded
 * once as an IDAL, the SQL is resolved by query name, and the module returns a scalar, a row
 * count, an untyped or typed DataSet, or aggregate totals. Ranking and paging wrap the base SQL in
 * templates taken from the module's QueryMap. Connected modules and typed DataSet instances are
 * cached in two Hashtables shared by every call. Updates can pass through a rule DataSet subclass
 * before adapters write them.
 */
using System;
using System.Data;
using RallaTor.DAL;
using RallaTor.Model;
using RallaTor.Utils;
using System.Reflection;
using System.Collections;

namespace RallaTor.BLL
{
    /// <summary>
    /// Implements IBLL through many public overloads that differ only in defaults. Each family
    /// (single value, non-query, DataSet, typed DataSet, count, totals, update) funnels into a few
    /// core "Conn" methods that take every argument, load the module, resolve and wrap the SQL, and
    /// call the IDAL.
    /// </summary>
    public class BLLServer : RallaTor.Model.IBLL
    {


        #region Construir


        /// <summary>
        /// Connection used by every overload without a connName argument. It stays null until
        /// assigned, and most of those overloads throw "No hay conexión por default" while it is
        /// null.
        /// </summary>
        private string defaultConnName;
        /// <summary>
        /// Cache of connected IDAL modules wrapped in ModuleDef. The key is the module name joined
        /// directly to the connection name, so "Sales" with "Lib.Main" gives "SalesLib.Main".
        /// LoadModules adds entries and only the DefaultConnName setter clears them.
        /// </summary>
        protected Hashtable loadModules = new Hashtable();
        /// <summary>
        /// Cache of typed DataSet instances keyed by their Type. getDataSetByType hands out the
        /// same object for a type every time and clears it on each later request.
        /// </summary>
        protected Hashtable loadDataSets = new Hashtable();

        /// <summary>
        /// Sets nothing up; assign DefaultConnName before using the overloads that take no
        /// connName.
        /// </summary>
        public BLLServer()
        {
        }
        #endregion
        #region Metodos


        /// <summary>
        /// Builds the DAL class name from the text before the first dot of connName and the module
        /// name: "Lib.Main" with "Sales" yields "RallaTor.DAL.Lib.Sales.Sales". connName must
        /// contain a dot; without one IndexOf gives -1 and Substring throws
        /// ArgumentOutOfRangeException, which LoadModules rewraps.
        /// </summary>
        protected string getModuleName(string connName, string module)
        {
            int pos = connName.IndexOf(".");
            String libreria = connName.Substring(0, pos);
            String moduleName = "RallaTor.DAL." + libreria + "." + module + "." + module;
            return moduleName;

        }

        /// <summary>
        /// Scans every type of the executing assembly and instantiates the first one found that
        /// derives from dataSetType, passing this server as the only constructor argument. Returns
        /// null when there is no such subclass. The update methods use the result as a rule DataSet
        /// that checks incoming changes.
        /// </summary>
        private DataSet FindRuleDataSetByDsType(Type dataSetType)
        {
            // GetTypes loads every type of the assembly on each call, and this lookup runs on
            // every update.
            Type[] types = Assembly.GetExecutingAssembly().GetTypes();

            foreach (Type type in types)
            {
                if (type.IsSubclassOf(dataSetType))
                {
                    // The subclass needs a constructor that accepts this BLLServer; otherwise
                    // Activator throws and the update fails before any write.
                    return (DataSet)Activator.CreateInstance(type, new object[] { this });
                }
            }
            return null;
        }

        /// <summary>
        /// Returns the cached instance for dsType and creates it with its parameterless constructor
        /// on first use. On a cache hit the instance is cleared of all rows before it is returned.
        /// Any DataSet handed out earlier for the same type is therefore emptied by this call.
        /// </summary>
        private DataSet getDataSetByType(Type dsType)
        {
            DataSet ds = (DataSet)this.loadDataSets[dsType];
            if (ds == null)
            {
                try
                {
                    // A type without a parameterless constructor fails here. The error reaches the
                    // caller as a plain Exception that carries only the message.
                    ds = (DataSet)Activator.CreateInstance(dsType);
                    this.loadDataSets.Add(dsType, ds);
                }
                catch (Exception ee)
                {
                    throw new Exception(ee.Message);
                }
            }
            else
                ds.Clear();
            // The instance returned here stays owned by the cache, and callers fill and return it
            // as their result.
            return ds;
        }

        /// <summary>
        /// Returns sql with QueryParams.PredefinedTags.AllToolbarsTag appended after a space when
        /// the upper-cased text contains "WHERE", and null otherwise. Both IndexOf calls search for
        /// the same word, so the result depends only on whether WHERE occurs somewhere in the text,
        /// including inside a subquery.
        /// </summary>
        private String tryToInsertRecursiveTag(String sql)
        {
            String upperSql = sql.ToUpper();
            int posWhere = upperSql.IndexOf("WHERE");
            int posAllTb = upperSql.IndexOf("WHERE");
            if (posWhere == posAllTb && posWhere != -1)
                return sql + " " + QueryParams.PredefinedTags.AllToolbarsTag;
            else
                return null;
        }
        #region Operaciones Sql


        /// <summary>
        /// Resolves the select text for one table of a typed DataSet. It first tries the QueryMap
        /// entry under queryName, or under "DataSetName.TableName" when queryName is null or empty.
        /// Next it asks the module for the select command of tableName, and last it tries
        /// FindQueryInDB under the same key. Only the two fallbacks get the toolbar tag, and only
        /// when pList has entries. A QueryMap entry is returned as stored.
        /// </summary>
        private String getTypedCmd(IDAL module, String queryName, String dataSetName, String tableName, QueryParams pList)
        {
            object cmdObject;
            // Nvl turns a null queryName into an empty string, so the default key below can be
            // chosen.
            String qName = Helpers.Nvl(queryName, "").ToString();
            String sqlCmd = "";
            if (qName == String.Empty)
                qName = dataSetName + "." + tableName;
            // A null entry here sends the lookup to the module's adapter text and then to the
            // database.
            cmdObject = module.QueryMap[qName];
            if (cmdObject == null)
            {
                sqlCmd = module.FindSelectCmdText(tableName);
                if (sqlCmd == null)
                    sqlCmd = module.FindQueryInDB(qName);
                // Parameter filters from the toolbar are joined through the appended tag, so a
                // fallback query must already contain WHERE. When it does not, the exception asks
                // for an explicit DataSetName.TableName query that uses &&ToolbarFilter&&.
                if (pList != null && pList.Count > 0)
                {
                    sqlCmd = tryToInsertRecursiveTag(sqlCmd);
                    if (sqlCmd == null)
                        throw new Exception("Debe definir el query " + dataSetName + "." + tableName +
                            " para el dataset tipado " + dataSetName + " con el Tag: &&ToolbarFilter&& ya que el select query es complejo.");
                }
            }
            else
                sqlCmd = cmdObject.ToString();
            return sqlCmd;
        }
        /// <summary>
        /// Plain query lookup for untyped calls: the QueryMap entry first, FindQueryInDB second. A
        /// null queryName is looked up as the empty string. It can return null when neither source
        /// knows the name, and only some callers check for that.
        /// </summary>
        private String getCmd(IDAL module, String queryName)
        {
            object cmdObject;
            String qName = Helpers.Nvl(queryName, "").ToString();
            String sqlCmd = "";

            cmdObject = module.QueryMap[qName];
            if (cmdObject == null)
                sqlCmd = module.FindQueryInDB(qName);
            else
                sqlCmd = cmdObject.ToString();

            return sqlCmd;
        }
        /// <summary>
        /// Builds ranked and optionally paged SQL in order. It substitutes parameters, turns
        /// percentage bounds into row positions, wraps the query with RankCmd and an ORDER BY on
        /// rankField, and cuts the window with PageCmd. It then wraps with SelectRankCmd for an
        /// extra filter or sort, and finally pages again by records. Returns null when parameter
        /// substitution returns null.
        /// </summary>
        private String getRankCmd(IDAL module, String query, FilterTypes rankType, IntRange range,
                                    String rankField, String rankFilter, String rankSort, IntRange records,
                                    QueryParams pList)
        {
            // Works on a copy, so the percentage conversion never changes the caller's range
            // object.
            IntRange rango = new IntRange(range);
            string rankF = Helpers.Nvl(rankFilter, "").ToString();
            string rankS = Helpers.Nvl(rankSort, "").ToString();
            String orden = "";
            String subQuery = query;


            String pagingCmdTmp = "";

            if (pList != null)
            {
                // A null from ReplaceParams stops the build, and the null goes back to the caller
                // as the SQL text.
                subQuery = pList.ReplaceParams(subQuery);
                if (subQuery == null)
                    return null;
            }

            // Percent and Porciento both read range as percentages of the full result. Example:
            // 200 rows with Start 10 and End 25 give Start = ceil(200*10/100) = 20 and End =
            // ceil(200*25/100) = 50.
            if (rankType == FilterTypes.Percent || rankType == FilterTypes.Porciento)
            {
                // TotCount is a format template whose {0} takes the parameterised query and yields
                // a row-count statement.
                String pos = String.Format(module.QueryMap["TotCount"].ToString(), subQuery);
                object cntRecords = null;
                try
                {
                    // The count runs against the database before the ranked query is even built,
                    // so percentage requests cost two round trips.
                    cntRecords = module.ExecuteScalar(pos);
                }
                catch (Exception ee)
                {
                    throw new Exception(ee.Message);
                }
                // ObjToInt64 converts the scalar from the count query into the row total used for
                // the conversion.
                long tup = Helpers.ObjToInt64(cntRecords);
                rango.Start = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(tup * rango.Start * 1.0 / 100.0)));
                rango.End = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(tup * rango.End * 1.0 / 100.0)));
            }

            // An empty rankField adds no ORDER BY. TopDesc and Percent sort descending, and every
            // other type, Porciento included, sorts ascending. NULLS LAST puts rows with no value
            // at the end in both directions.
            if (rankField != string.Empty)
            {
                if (rankType == FilterTypes.TopDesc || rankType == FilterTypes.Percent)
                    orden = String.Format("ORDER BY {0} DESC NULLS LAST", rankField);
                else
                    orden = String.Format("ORDER BY {0} NULLS LAST", rankField);
            }

            // RankCmd takes the query as {0} and the ORDER BY clause as {1}.
            subQuery = String.Format(module.QueryMap["RankCmd"].ToString(), subQuery, orden);
            // PageCmd takes the query as {0}, the end position as {1} and the start position as
            // {2}, as the Format call below shows.
            pagingCmdTmp = module.QueryMap["PageCmd"].ToString();
            // When records adds a second paging below, the inner copy of PageCmd has its text
            // "tupla" renamed to "tpl". This keeps the inner and outer wrappers, both built from
            // PageCmd, from repeating the same name.
            if (records != null)
                pagingCmdTmp = pagingCmdTmp.Replace("tupla", "tpl");
            subQuery = String.Format(pagingCmdTmp, subQuery, rango.End, rango.Start);

            // SelectRankCmd wraps the ranked window with rankFilter as {1} and the sort as {2}.
            // The wrap is skipped only when both are empty.
            if (rankF != string.Empty || rankS != string.Empty)
            {
                if (rankS != string.Empty)
                {
                    // Prefixes a bare sort list such as "name DESC" with ORDER BY. A sort that
                    // already starts with ORDER BY, ignoring leading spaces and case, is kept as
                    // given.
                    if (!rankS.TrimStart().ToUpper().StartsWith("ORDER BY "))
                        rankS = "ORDER BY " + rankS;
                }
                subQuery = String.Format(module.QueryMap["SelectRankCmd"].ToString(), subQuery, rankF, rankS);
            }
            // The outer paging counts positions inside the ranked and filtered result, not in the
            // base query. For example, records 1..10 of a window built from range 20..50 returns
            // its first ten rows.
            if (records != null)
                subQuery = String.Format(module.QueryMap["PageCmd"].ToString(), subQuery, records.End, records.Start);
            return subQuery;
        }

        /// <summary>
        /// Checks that a default connection exists and that the range is present and non-negative.
        /// It either returns true or throws, never returning false.
        /// </summary>
        private bool IsValid(IntRange range)
        {
            if (this.defaultConnName == null)
                throw new Exception("No hay conexión por default");
            if (range == null)
                throw new Exception("No hay rango especificado");
            if (range.Start < 0 || range.End < 0)
                throw new Exception("El número de registros solicitado debe ser mayor que 0!");
            return true;
        }

        /// <summary>
        /// Checks an explicit connection: connName and rango1 are required and rango2 is optional,
        /// and present bounds must be non-negative. It returns true or throws, so the callers'
        /// branches that return null on false are never taken.
        /// </summary>
        private bool IsValid(String connName, IntRange rango1, IntRange rango2)
        {
            if (connName == null)
                throw new Exception("No hay conexión establecida");
            if (rango1 == null)
                throw new Exception("No hay rango especificado");
            if (rango1.Start < 0 || rango1.End < 0)
                throw new Exception("El número de registros solicitado debe ser mayor que 0!");
            if (rango2 != null)
            {
                if (rango2.Start < 0 || rango2.End < 0)
                    throw new Exception("El número de registros solicitado debe ser mayor que 0!");
            }
            return true;
        }


        /// <summary>
        /// Counts the rows the ranked query would yield and reports them as a range. It repeats
        /// getRankCmd's parameter, percentage and ORDER BY steps, pages once by range, and applies
        /// rankFilter with an empty sort. The result is wrapped in TotCount. Returns null when
        /// parameter substitution returns null.
        /// </summary>
        private IntRange getRankCount(IDAL module, String query, FilterTypes rankType, IntRange range,
                                       String rankField, String rankFilter, String rankSort, QueryParams pList)
        {
            IntRange rango = new IntRange(range);
            string rankF = Helpers.Nvl(rankFilter, "").ToString();
            string rankS = Helpers.Nvl(rankSort, "").ToString();
            String orden = "";
            String subQuery = query;
            object cntRecords = null;
            if (pList != null)
            {
                subQuery = pList.ReplaceParams(subQuery);
                if (subQuery == null)
                    return null;
            }

            // Same percentage conversion as in getRankCmd: 200 rows with Start 10 and End 25 give
            // 20 and 50.
            if (rankType == FilterTypes.Percent || rankType == FilterTypes.Porciento)
            {
                String pos = String.Format(module.QueryMap["TotCount"].ToString(), subQuery);
                try
                {
                    cntRecords = module.ExecuteScalar(pos);
                }
                catch (Exception ee)
                {
                    throw new Exception(ee.Message);
                }
                long cntRegisters = Helpers.ObjToInt64(cntRecords);
                rango.Start = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(cntRegisters * rango.Start * 1.0 / 100.0)));
                rango.End = Convert.ToInt32(Math.Ceiling(Convert.ToDouble(cntRegisters * rango.End * 1.0 / 100.0)));
            }

            if (rankField != string.Empty)
            {
                if (rankType == FilterTypes.TopDesc || rankType == FilterTypes.Percent)
                    orden = String.Format("ORDER BY {0} DESC NULLS LAST", rankField);
                else
                    orden = String.Format("ORDER BY {0} NULLS LAST", rankField);
            }

            // No second paging by records happens here, so the count covers the whole ranked
            // window.
            subQuery = String.Format(module.QueryMap["RankCmd"].ToString(), subQuery, orden);
            subQuery = String.Format(module.QueryMap["PageCmd"].ToString(), subQuery, rango.End, rango.Start);
            if (rankF != string.Empty)
                subQuery = String.Format(module.QueryMap["SelectRankCmd"].ToString(), subQuery, rankF, string.Empty);
            // TotCount now wraps the ranked and filtered window, so the scalar below counts only
            // rows inside it.
            subQuery = String.Format(module.QueryMap["TotCount"].ToString(), subQuery);
            cntRecords = null;
            try
            {
                cntRecords = module.ExecuteScalar(subQuery);
            }
            catch (Exception ee)
            {
                throw new Exception(ee.Message);
            }
            // End becomes Start plus the rows found. Example: Start 20 with 5 rows counted gives
            // End 25.
            rango.End = rango.Start + Helpers.ObjToInt64(cntRecords);

            // An empty window is reported as Start 0 and End -1, so End lies below Start.
            if (Helpers.ObjToInt64(cntRecords) == 0)
            {
                rango.Start = 0;
                rango.End = -1;
            }

            return rango;
        }
        /// <summary>
        /// Wraps the query in TotCmd, with the aggregate list as {0} and the query as {1}. Each
        /// non-empty field becomes "op(field) field", so each result column keeps the field's name.
        /// Empty entries are skipped and the rest are joined with commas. Example: {"qty", "",
        /// "price"} with Avg gives "avg(qty) qty, avg(price) price".
        /// </summary>
        private String getTotalCmd(IDAL module, String[] fields, TotalOperation operation, String query)
        {
            String totFields = "";
            String totQuery = query;
            String strFormat = "";

            switch (operation)
            {
                // Abs sums absolute values. Every operation not listed here falls to the default
                // plain sum.
                case TotalOperation.Abs:
                    strFormat = "sum(abs({0})) {0}";
                    break;
                case TotalOperation.Avg:
                    strFormat = "avg({0}) {0}";
                    break;
                case TotalOperation.Min:
                    strFormat = "min({0}) {0}";
                    break;
                case TotalOperation.Max:
                    strFormat = "max({0}) {0}";
                    break;
                default:
                    strFormat = "sum({0}) {0}";
                    break;
            }
            for (int i = 0; i < fields.Length; i++)
            {
                if (fields[i] != String.Empty)
                {
                    // The comma goes before every aggregate except the first one actually written,
                    // so skipped empty fields leave no stray separators.
                    if (totFields.Length > 0)
                        totFields += ", ";

                    totFields += String.Format(strFormat, fields[i]);
                }
            }

            totQuery = String.Format(module.QueryMap["TotCmd"].ToString(), totFields, totQuery);
            return totQuery;
        }
        #endregion
        #endregion

        #region Campos y Propiedades
        /// <summary>
        /// Assigning a different name after one was already set clears the whole module cache. The
        /// first assignment and reassigning the same name keep the cache. Because cache keys
        /// include the connection name, the clear drops modules of every connection, not only the
        /// old default.
        /// </summary>
        public string DefaultConnName
        {
            get
            {
                return defaultConnName;
            }
            set
            {
                if (defaultConnName != null && defaultConnName != value)
                    this.loadModules.Clear();
                defaultConnName = value;
            }
        }
        /// <summary>
        /// Loads or reuses the "PDV" module on the default connection and asks it for that
        /// connection's string. With no default connection the module load fails and an exception
        /// is thrown.
        /// </summary>
        public String ConnectionString
        {
            get
            {
                LoadModules("PDV", defaultConnName);
                ModuleDef md = (ModuleDef)loadModules["PDV" + defaultConnName];
                IDAL mod = (IDAL)md.module;
                return mod.ConnectionString(defaultConnName);
            }
        }



        #endregion

        #region Metodos a exponer

        /// <summary>
        /// Returns the namespace segment just before the type name: "RallaTor.Model.Sales.SalesDS"
        /// gives "Sales". Every typed-DataSet call picks its module this way, so a dataset's
        /// namespace must end in its module's name.
        /// </summary>
        public string GetModuleNameFromDataSet(Type dsType)
        {
            string dataSetNameSpace = dsType.ToString();
            int posF = dataSetNameSpace.LastIndexOf(".");
            String truncstring = dataSetNameSpace.Substring(0, posF);
            int posN = truncstring.LastIndexOf(".");
            return truncstring.Substring(posN + 1);
        }

        /// <summary>
        /// Runs a BLL method on the default connection and throws when none is set.
        /// </summary>
        public DataSet RemoteExecute(String moduleName, String methodName, DataSet param)
        {
            if (defaultConnName != null)
                return RemoteExecuteConn(moduleName, methodName, param, this.defaultConnName);
            else
                throw new Exception("No hay conexión por default");
        }

        /// <summary>
        /// Loads the module for moduleName and connName, then finds the class
        /// "RallaTor.BLL.&lt;moduleName&gt;.&lt;moduleName&gt;" and throws if it is missing. It
        /// invokes the public method methodName as a static method with (this server, the IDAL
        /// module, param). The method changes param in place, and that same instance is returned.
        /// </summary>
        public virtual DataSet RemoteExecuteConn(String moduleName, String methodName, DataSet param, String connName)
        {
            try
            {
                this.LoadModules(moduleName, connName);
                ModuleDef md = (ModuleDef)loadModules[moduleName + connName];
                IDAL mod = (IDAL)md.module;
                // Type.GetType with a name that is not assembly-qualified searches only the
                // calling assembly and the core library, so the BLL class must live in this
                // assembly.
                Type type = Type.GetType("RallaTor.BLL." + moduleName + "." + moduleName, true);
                MethodInfo methodInfo = type.GetMethod(methodName);
                // A null target makes Invoke call a static method. Errors thrown by the method
                // arrive wrapped in TargetInvocationException, which is why the handler below
                // prefers InnerException.
                methodInfo.Invoke(null, new object[] { this, mod, param });
                return param;
            }
            catch (Exception ex)
            {
                // The inner message is preferred, so the caller sees the method's own error
                // together with the method and module names.
                String errorInfo;
                if (ex.InnerException != null)
                    errorInfo = ex.InnerException.Message;
                else
                    errorInfo = ex.Message;
                throw new Exception("Error en el llamado al metodo: " + methodName + " del modulo: " + moduleName + " error: " + errorInfo);
            }
        }

        /// <summary>
        /// Object-array variant on the default connection; throws when none is set.
        /// </summary>
        public Object[] RemoteExecute(String moduleName, String methodName, Object[] pArgs)
        {
            if (defaultConnName != null)
                return RemoteExecuteConn(moduleName, methodName, pArgs, this.defaultConnName);
            else
                throw new Exception("No hay conexión por default");
        }

        /// <summary>
        /// Same as the DataSet variant, but the invoked method receives pArgs and may write results
        /// into its elements, and the same array is returned. GetMethod by name alone throws
        /// AmbiguousMatchException when the class overloads methodName, which surfaces here as a
        /// wrapped error.
        /// </summary>
        public virtual Object[] RemoteExecuteConn(String moduleName, String methodName, Object[] pArgs, String connName)
        {
            try
            {
                this.LoadModules(moduleName, connName);
                ModuleDef md = (ModuleDef)loadModules[moduleName + connName];
                IDAL mod = (IDAL)md.module;
                Type type = Type.GetType("RallaTor.BLL." + moduleName + "." + moduleName, true);
                MethodInfo methodInfo = type.GetMethod(methodName);
                methodInfo.Invoke(null, new object[] { this, mod, pArgs });
                return pArgs;
            }
            catch (Exception ex)
            {
                if (ex.InnerException != null)
                    throw new Exception("Error en el llamado al metodo: " + methodName + " del modulo: " + moduleName + " error: " + ex.InnerException.Message);
                throw new Exception("Error en el llamado al metodo: " + methodName + " del modulo: " + moduleName + " error: " + ex.Message);
            }
        }

        /// <summary>
        /// Loads each module in turn. A failure stops the loop, and modules loaded before it stay
        /// cached.
        /// </summary>
        public virtual void LoadModules(String[] modules, String connName)
        {
            foreach (String module in modules)
            {
                LoadModules(module, connName);
            }
        }
        /// <summary>
        /// Ensures a connected IDAL exists for module and connName. On a cache miss it creates the
        /// class named by getModuleName through ClassFactory and calls Connect(connName). Only a
        /// successful connection is cached, so a failed attempt is tried again on the next call.
        /// Errors are rethrown as a plain Exception with the inner message when present.
        /// </summary>
        public virtual void LoadModules(String module, String connName)
        {
            try
            {
                ModuleDef md = (ModuleDef)loadModules[module + connName];
                if (md == null)
                {

                    IDAL mod;
                    String className = getModuleName(connName, module);
                    mod = (IDAL)ClassFactory.CreateModule(className);
                    // Connect returning false is turned into an exception, so no unconnected
                    // module ever enters the cache.
                    if (!mod.Connect(connName))
                    {
                        throw new Exception("No se ha podido conectar con " + connName);
                    }

                    md = new ModuleDef(connName, mod);
                    // Uses the same module + connName key that every caller uses to read the entry
                    // back.
                    this.loadModules.Add(module + connName, md);
                }
            }
            catch (Exception ex)
            {
                if (ex.InnerException != null)
                    throw new Exception(ex.InnerException.Message);
                throw new Exception(ex.Message);
            }
        }

        /// <summary>
        /// Single-value overloads. Those without connName use the default connection and throw when
        /// it is unset.
        /// </summary>
        public object GetSingleValue(string queryName, string module)
        {
            if (defaultConnName != null)
                return GetConnSingleValue(queryName, null, module, this.defaultConnName);
            else
                throw new Exception("No hay conexión por default");
        }
        public object GetSingleValue(string queryName, QueryParams pList, string module)
        {
            if (defaultConnName != null)
                return GetConnSingleValue(queryName, pList, module, this.defaultConnName);
            else
                throw new Exception("No hay conexión por default");
        }
        public object GetSingleValue(string queryName, QueryParams pList, string module, bool hidden)
        {
            if (defaultConnName != null)
                return GetConnSingleValue(queryName, pList, module, this.defaultConnName, hidden);
            else
                throw new Exception("No hay conexión por default");
        }
        /// <summary>
        /// The query runs on connName, but this overload still refuses to run unless a default
        /// connection is set.
        /// </summary>
        public object GetConnSingleValue(string queryName, string module, String connName)
        {
            if (defaultConnName != null)
                return GetConnSingleValue(queryName, null, module, connName);
            else
                throw new Exception("No hay conexión por default");
        }
        public object GetConnSingleValue(string queryName, QueryParams pList, string module, String connName)
        {
            if (defaultConnName != null)
                return GetConnSingleValue(queryName, pList, module, connName, false);
            else
                throw new Exception("No hay conexión por default");
        }
        /// <summary>
        /// Loads the module, resolves queryName with getCmd, substitutes parameters, and runs
        /// ExecuteScalar with hidden passed through. Throws when no SQL is known for the name.
        /// Returns null when substitution returns null, which looks the same to callers as a null
        /// scalar.
        /// </summary>
        public object GetConnSingleValue(string queryName, QueryParams pList, string module, String connName, Boolean hidden)
        {
            this.LoadModules(module, connName);
            ModuleDef md = (ModuleDef)loadModules[module + connName];
            IDAL mod = (IDAL)md.module;
            String pksql = getCmd(mod, queryName);
            object scalar = null;
            if (pksql == null)
                throw new Exception("No está definido el sql " + queryName);
            if (pList != null)
            {
                pksql = pList.ReplaceParams(pksql);
                if (pksql == null)
                    return null;
            }
            try
            {
                // Errors from the scalar call are rethrown as a plain Exception with only the
                // message.
                scalar = mod.ExecuteScalar(pksql, hidden);
            }
            catch (Exception ee)
            {
                throw new Exception(ee.Message);
            }
            return scalar;
        }
        #region ExecuteSql
        /// <summary>
        /// Non-query overloads. Those using the default connection throw when it is unset.
        /// </summary>
        public int ExecuteSql(string queryName, string module)
        {
            if (defaultConnName != null)
                return ExecuteSqlConn(queryName, null, module, this.defaultConnName);
            else
                throw new Exception("No hay conexión por default");
        }
        public int ExecuteSql(string queryName, QueryParams pList, string module)
        {
            if (defaultConnName != null)
                return ExecuteSqlConn(queryName, pList, module, this.defaultConnName);
            else
                throw new Exception("No hay conexión por default");
        }
        public int ExecuteSqlConn(string queryName, string module, String connName)
        {
            return ExecuteSqlConn(queryName, null, module, connName);
        }
        /// <summary>
        /// Runs the named statement with ExecuteNonQuery and returns its result. Returns -1 without
        /// touching the database when parameter substitution returns null, and throws when the name
        /// resolves to no SQL.
        /// </summary>
        public int ExecuteSqlConn(string queryName, QueryParams pList, string module, String connName)
        {
            this.LoadModules(module, connName);
            ModuleDef md = (ModuleDef)loadModules[module + connName];
            IDAL mod = (IDAL)md.module;
            String pksql = getCmd(mod, queryName);
            String tmp = "";
            int res = -1;
            if (pksql == null)
                throw new Exception("No está definido el sql " + queryName);
            if (pList != null)
            {
                pksql = pList.ReplaceParams(pksql);
                if (pksql == null)
                    return res;
            }
            try
            {
                // Carriage returns, tabs and line feeds are each replaced by a space, so a
                // multi-line stored statement reaches ExecuteNonQuery as a single line. String
                // literals that contain those characters are changed too.
                tmp = pksql.Replace('\r', ' ');
                pksql = tmp;
                tmp = pksql.Replace('\t', ' ');
                pksql = tmp;
                tmp = pksql.Replace('\n', ' ');
                pksql = tmp;
                res = mod.ExecuteNonQuery(pksql);
            }
            catch (Exception ee)
            {
                throw new Exception(ee.Message);
            }
            return res;
        }
        #endregion
        #region getDataSet
        /// <summary>
        /// Untyped DataSet overloads on the default connection; each throws when it is unset.
        /// </summary>
        public DataSet getDataSet(string module, string queryName, long startRecord, long endRecord, QueryParams pList)
        {
            if (defaultConnName != null)
                return getConnDataSet(module, queryName, this.defaultConnName, startRecord, endRecord, pList);
            else
                throw new Exception("No hay conexión por default");
        }
        public DataSet getDataSet(string module, string queryName, long startRecord, long endRecord)
        {
            if (defaultConnName != null)
                return getConnDataSet(module, queryName, this.defaultConnName, startRecord, endRecord);
            else
                throw new Exception("No hay conexión por default");
        }
        public DataSet getDataSet(string module, string queryName, QueryParams pList)
        {
            if (defaultConnName != null)
                return getConnDataSet(module, queryName, this.defaultConnName, pList);
            else
                throw new Exception("No hay conexión por default");
        }
        public DataSet getDataSet(string module, string queryName)
        {
            if (defaultConnName != null)
                return getConnDataSet(module, queryName, this.defaultConnName);
            else
                throw new Exception("No hay conexión por default");
        }
        /// <summary>
        /// The ranked overloads pass DefaultConnName without checking it. A null name is rejected
        /// by IsValid in the core method with "No hay conexión establecida".
        /// </summary>
        public DataSet getDataSet(string module, string queryName, FilterTypes rankType, IntRange range, string rankField, IntRange records, string rankFilter, string rankSort, QueryParams pList)
        {
            return getConnDataSet(module, queryName, this.DefaultConnName, rankType, range, rankField, records, rankFilter, rankSort, pList);
        }
        public DataSet getDataSet(String module, String queryName, FilterTypes rankType, IntRange range, String rankField, IntRange records, String rankFilter, String rankSort)
        {
            return getConnDataSet(module, queryName, this.DefaultConnName, rankType, range, rankField, records, rankFilter, rankSort);
        }
        public DataSet getDataSet(String module, String queryName, FilterTypes rankType, IntRange range, String rankField, IntRange records, QueryParams pList)
        {
            return getConnDataSet(module, queryName, this.DefaultConnName, rankType, range, rankField, records, pList);
        }
        public DataSet getDataSet(String module, String queryName, FilterTypes rankType, IntRange range, String rankField, IntRange records)
        {
            return getConnDataSet(module, queryName, this.DefaultConnName, rankType, range, rankField, records);
        }
        public DataSet getDataSet(String module, String queryName, FilterTypes rankType, IntRange range, String rankField, String rankFilter, String rankSort, QueryParams pList)
        {
            return getConnDataSet(module, queryName, this.DefaultConnName, rankType, range, rankField, rankFilter, rankSort, pList);
        }
        public DataSet getDataSet(String module, String queryName, FilterTypes rankType, IntRange range, String rankField, String rankFilter, String rankSort)
        {
            return getConnDataSet(module, queryName, this.DefaultConnName, rankType, range, rankField, rankFilter, rankSort);
        }
        public DataSet getDataSet(String module, String queryName, FilterTypes rankType, IntRange range, String rankField, QueryParams pList)
        {
            return getConnDataSet(module, queryName, this.DefaultConnName, rankType, range, rankField, pList);
        }
        public DataSet getDataSet(String module, String queryName, FilterTypes rankType, IntRange range, String rankField)
        {
            return getConnDataSet(module, queryName, this.DefaultConnName, rankType, range, rankField);
        }
        /// <summary>
        /// Paged untyped fetch. It resolves and parameterises the SQL, surrounds it with the
        /// module's beginPaging and endPaging texts, and hands startRecord and endRecord to
        /// SetSelectCommand. An empty string back means success, and rows are filled through
        /// PagingAdapter into a new DataSet. Any other text is thrown as the error.
        /// </summary>
        public DataSet getConnDataSet(string module, string queryName, String connName, long startRecord, long endRecord, QueryParams pList)
        {
            this.LoadModules(module, connName);
            ModuleDef md = (ModuleDef)loadModules[module + connName];
            IDAL mod = (IDAL)md.module;
            String sql = getCmd(mod, queryName);
            if (sql == null)
                throw new Exception("No está definido el sql " + queryName);
            if (pList != null)
            {
                sql = pList.ReplaceParams(sql);
                if (sql == null)
                    return null;
            }
            // beginPaging and endPaging are QueryMap entries, and both must exist, or ToString on
            // a missing entry fails before any query runs.
            sql = mod.QueryMap["beginPaging"].ToString() + sql + mod.QueryMap["endPaging"].ToString();
            String resul = mod.SetSelectCommand(sql, startRecord, endRecord);
            DataSet ds = null;
            if (resul == "")
            {
                ds = new DataSet();
                mod.FillDataSet(ds, mod.PagingAdapter);
            }
            else
                throw new Exception(resul);
            return ds;
        }
        public DataSet getConnDataSet(String module, String queryName, String connName, long startRecord, long endRecord)
        {
            return getConnDataSet(module, queryName, connName, startRecord, endRecord, null);
        }
        /// <summary>
        /// Unpaged untyped fetch into a new DataSet through SelectAdapter. Returns null when
        /// parameter substitution returns null and throws when the name resolves to no SQL.
        /// </summary>
        public DataSet getConnDataSet(String module, String queryName, String connName, QueryParams pList)
        {
            this.LoadModules(module, connName);
            ModuleDef md = (ModuleDef)loadModules[module + connName];
            IDAL mod = (IDAL)md.module;
            String sql = getCmd(mod, queryName);
            if (sql == null)
                throw new Exception("No está definido el sql " + queryName);
            if (pList != null)
            {
                sql = pList.ReplaceParams(sql);
                if (sql == null)
                    return null;
            }
            mod.SetSelectCommand(sql);
            DataSet ds = new DataSet();
            mod.FillDataSet(ds, mod.SelectAdapter);
            return ds;
        }
        public DataSet getConnDataSet(String module, String queryName, String connName)
        {
            return getConnDataSet(module, queryName, connName, null);
        }
        /// <summary>
        /// Ranked untyped fetch. It validates connName, range and records, resolves queryName,
        /// builds the ranked and paged SQL with getRankCmd, and fills a new DataSet through
        /// SelectAdapter.
        /// </summary>
        public DataSet getConnDataSet(string module, string queryName, String connName, FilterTypes rankType, IntRange range, String rankField, IntRange records, String rankFilter, String rankSort, QueryParams pList)
        {
            if (!IsValid(connName, range, records))
                return null;

            String pksql = "";
            this.LoadModules(module, connName);
            ModuleDef md = (ModuleDef)loadModules[module + connName];
            IDAL mod = (IDAL)md.module;
            pksql = getCmd(mod, queryName);
            // A percentage rankType makes getRankCmd run an extra count query before the fetch.
            pksql = getRankCmd(mod, pksql, rankType, range, rankField, rankFilter, rankSort, records, pList);

            mod.SetSelectCommand(pksql);
            DataSet ds = new DataSet();
            mod.FillDataSet(ds, mod.SelectAdapter);
            return ds;
        }
        /// <summary>
        /// Overloads that fill in a null pList, an empty rank filter and sort, or a null records
        /// range, then call the full ranked version above.
        /// </summary>
        public DataSet getConnDataSet(String module, String queryName, String connName, FilterTypes rankType, IntRange range, String rankField, IntRange records, String rankFilter, String rankSort)
        {
            QueryParams pList = null;
            return getConnDataSet(module, queryName, connName, rankType, range, rankField, records, rankFilter, rankSort, pList);
        }
        public DataSet getConnDataSet(String module, String queryName, String connName, FilterTypes rankType, IntRange range, String rankField, IntRange records, QueryParams pList)
        {
            String rankFilter = string.Empty;
            String rankSort = string.Empty;
            return getConnDataSet(module, queryName, connName, rankType, range, rankField, records, rankFilter, rankSort, pList);
        }
        public DataSet getConnDataSet(String module, String queryName, String connName, FilterTypes rankType, IntRange range, String rankField, IntRange records)
        {
            String rankFilter = string.Empty;
            String rankSort = string.Empty;
            QueryParams pList = null;
            return getConnDataSet(module, queryName, connName, rankType, range, rankField, records, rankFilter, rankSort, pList);
        }

        public DataSet getConnDataSet(String module, String queryName, String connName, FilterTypes rankType, IntRange range, String rankField, String rankFilter, String rankSort, QueryParams pList)
        {
            IntRange records = null;
            return getConnDataSet(module, queryName, connName, rankType, range, rankField, records, rankFilter, rankSort, pList);
        }
        public DataSet getConnDataSet(String module, String queryName, String connName, FilterTypes rankType, IntRange range, String rankField, String rankFilter, String rankSort)
        {
            QueryParams pList = null;
            return getConnDataSet(module, queryName, connName, rankType, range, rankField, rankFilter, rankSort, pList);
        }
        public DataSet getConnDataSet(String module, String queryName, String connName, FilterTypes rankType, IntRange range, String rankField, QueryParams pList)
        {
            String rankFilter = string.Empty;
            String rankSort = string.Empty;
            return getConnDataSet(module, queryName, connName, rankType, range, rankField, rankFilter, rankSort, pList);
        }
        public DataSet getConnDataSet(String module, String queryName, String connName, FilterTypes rankType, IntRange range, String rankField)
        {
            String rankFilter = string.Empty;
            String rankSort = string.Empty;
            QueryParams pList = null;
            return getConnDataSet(module, queryName, connName, rankType, range, rankField, rankFilter, rankSort, pList);
        }
        #endregion
        #region getTypedDataSet
        /// <summary>
        /// Typed overloads on the default connection. The simple ones throw when it is unset, and
        /// the ranked ones leave that check to IsValid in the core method.
        /// </summary>
        public DataSet getTypedDataSet(Type dsType)
        {
            if (defaultConnName != null)
            {
                return getConnTypedDataSet(dsType, this.defaultConnName);
            }
            else
                throw new Exception("No hay conexión por default");
        }
        public DataSet getTypedDataSet(Type dsType, params String[] tableNames)
        {
            if (defaultConnName != null)
            {
                return getConnTypedDataSet(dsType, tableNames, this.defaultConnName);
            }
            else
                throw new Exception("No hay conexión por default");
        }
        public DataSet getTypedDataSet(Type dsType, String tableName)
        {
            if (defaultConnName != null)
            {
                return getConnTypedDataSet(dsType, tableName, this.defaultConnName);
            }
            else
                throw new Exception("No hay conexión por default");
        }
        public DataSet getTypedDataSet(Type dsType, String tableName, QueryParams pList)
        {
            if (defaultConnName != null)
            {
                return getConnTypedDataSet(dsType, tableName, this.defaultConnName, pList);
            }
            else
                throw new Exception("No hay conexión por default");
        }
        public DataSet getTypedDataSet(Type dsType, String tableName, long startRecord, long endRecord)
        {
            if (defaultConnName != null)
            {
                return getConnTypedDataSet(dsType, tableName, this.defaultConnName, startRecord, endRecord);
            }
            else
                throw new Exception("No hay conexión por default");
        }
        public DataSet getTypedDataSet(Type dsType, String tableName, long startRecord, long endRecord, QueryParams pList)
        {
            if (defaultConnName != null)
            {
                return getConnTypedDataSet(dsType, tableName, this.defaultConnName, startRecord, endRecord, pList);
            }
            else
                throw new Exception("No hay conexión por default");
        }
        public DataSet getTypedDataSet(Type dsType, String tableName, long startRecord, long endRecord, QueryParams pList, String pQueryName)
        {
            if (defaultConnName != null)
            {
                return getConnTypedDataSet(dsType, tableName, this.defaultConnName, startRecord, endRecord, pList, pQueryName);
            }
            else
                throw new Exception("No hay conexión por default");
        }
        public DataSet getTypedDataSet(Type dsType, String tableName, QueryParams pList, String pQueryName)
        {
            if (defaultConnName != null)
            {
                return getConnTypedDataSet(dsType, tableName, this.defaultConnName, pList, pQueryName);
            }
            else
                throw new Exception("No hay conexión por default");
        }
        public DataSet getTypedDataSet(Type dsType, String tableName, String pQueryName)
        {
            if (defaultConnName != null)
            {
                return getConnTypedDataSet(dsType, tableName, this.defaultConnName, pQueryName);
            }
            else
                throw new Exception("No hay conexión por default");
        }
        public DataSet getTypedDataSet(Type dsType, string tableName, FilterTypes rankType, IntRange range, string rankField, IntRange records, string rankFilter, string rankSort, QueryParams pList, String queryName)
        {
            return getConnTypedDataSet(dsType, tableName, this.DefaultConnName, rankType, range, rankField, records, rankFilter, rankSort, pList, queryName);
        }
        public DataSet getTypedDataSet(Type dsType, String tableName, FilterTypes rankType, IntRange range, String rankField, IntRange records, String rankFilter, String rankSort, String queryName)
        {
            return getConnTypedDataSet(dsType, tableName, this.DefaultConnName, rankType, range, rankField, records, rankFilter, rankSort, queryName);
        }
        public DataSet getTypedDataSet(Type dsType, String tableName, FilterTypes rankType, IntRange range, String rankField, IntRange records, QueryParams pList, String queryName)
        {
            return getConnTypedDataSet(dsType, tableName, this.DefaultConnName, rankType, range, rankField, records, pList, queryName);
        }
        public DataSet getTypedDataSet(Type dsType, String tableName, FilterTypes rankType, IntRange range, String rankField, IntRange records, String queryName)
        {
            return getConnTypedDataSet(dsType, tableName, this.DefaultConnName, rankType, range, rankField, records, queryName);
        }
        public DataSet getTypedDataSet(Type dsType, String tableName, FilterTypes rankType, IntRange range, String rankField, String rankFilter, String rankSort, QueryParams pList, String queryName)
        {
            return getConnTypedDataSet(dsType, tableName, this.DefaultConnName, rankType, range, rankField, rankFilter, rankSort, pList, queryName);
        }
        public DataSet getTypedDataSet(Type dsType, String tableName, FilterTypes rankType, IntRange range, String rankField, String rankFilter, String rankSort, String queryName)
        {
            return getConnTypedDataSet(dsType, tableName, this.DefaultConnName, rankType, range, rankField, rankFilter, rankSort, queryName);
        }
        public DataSet getTypedDataSet(Type dsType, String tableName, FilterTypes rankType, IntRange range, String rankField, QueryParams pList, String queryName)
        {
            return getConnTypedDataSet(dsType, tableName, this.DefaultConnName, rankType, range, rankField, pList, queryName);
        }
        public DataSet getTypedDataSet(Type dsType, String tableName, FilterTypes rankType, IntRange range, String rankField, String queryName)
        {
            return getConnTypedDataSet(dsType, tableName, this.DefaultConnName, rankType, range, rankField, queryName);
        }
        public DataSet getTypedDataSet(Type dsType, String tableName, FilterTypes rankType, IntRange range, String rankField, IntRange records, String rankFilter, String rankSort, QueryParams pList)
        {
            return getConnTypedDataSet(dsType, tableName, this.DefaultConnName, rankType, range, rankField, records, rankFilter, rankSort, pList);
        }
        public DataSet getTypedDataSet(Type dsType, String tableName, FilterTypes rankType, IntRange range, String rankField, IntRange records, String rankFilter, String rankSort)
        {
            return getConnTypedDataSet(dsType, tableName, this.DefaultConnName, rankType, range, rankField, records, rankFilter, rankSort);
        }
        public DataSet getTypedDataSet(Type dsType, String tableName, FilterTypes rankType, IntRange range, String rankField, IntRange records, QueryParams pList)
        {
            return getConnTypedDataSet(dsType, tableName, this.DefaultConnName, rankType, range, rankField, records, pList);
        }
        public DataSet getTypedDataSet(Type dsType, String tableName, FilterTypes rankType, IntRange range, String rankField, IntRange records)
        {
            return getConnTypedDataSet(dsType, tableName, this.DefaultConnName, rankType, range, rankField, records);
        }
        public DataSet getTypedDataSet(Type dsType, String tableName, FilterTypes rankType, IntRange range, String rankField, String rankFilter, String rankSort, QueryParams pList)
        {
            return getConnTypedDataSet(dsType, tableName, this.DefaultConnName, rankType, range, rankField, rankFilter, rankSort, pList);
        }
        public DataSet getTypedDataSet(Type dsType, String tableName, FilterTypes rankType, IntRange range, String rankField, String rankFilter, String rankSort)
        {
            return getConnTypedDataSet(dsType, tableName, this.DefaultConnName, rankType, range, rankField, rankFilter, rankSort);
        }
        public DataSet getTypedDataSet(Type dsType, String tableName, FilterTypes rankType, IntRange range, String rankField, QueryParams pList)
        {
            return getConnTypedDataSet(dsType, tableName, this.DefaultConnName, rankType, range, rankField, pList);
        }
        public DataSet getTypedDataSet(Type dsType, String tableName, FilterTypes rankType, IntRange range, String rankField)
        {
            return getConnTypedDataSet(dsType, tableName, this.DefaultConnName, rankType, range, rankField);
        }
        /// <summary>
        /// Fills every table of the typed DataSet, one query per table, each resolved by
        /// getTypedCmd under "DataSetName.TableName". The module comes from the dataset's
        /// namespace. The cached instance is returned, so a later request for the same type clears
        /// it.
        /// </summary>
        public DataSet getConnTypedDataSet(Type dsType, String connName)
        {
            String moduleName = GetModuleNameFromDataSet(dsType);
            this.LoadModules(moduleName, connName);
            ModuleDef md = (ModuleDef)loadModules[moduleName + connName];
            IDAL mod = (IDAL)md.module;

            DataSet ds = getDataSetByType(dsType);
            if (ds == null)
            {
                return null;
            }
            foreach (DataTable dt in ds.Tables)
            {
                // No parameters are given, so no toolbar tag is ever appended here.
                String sql = getTypedCmd(mod, null, ds.DataSetName, dt.TableName, null);
                // SetSelectCommand returns an empty string on success. Any other text aborts the
                // loop and is thrown, and tables filled earlier keep their rows.
                String resul = mod.SetSelectCommand(sql);
                if (resul == "")
                {
                    mod.FillDataSet(ds, dt.TableName, mod.SelectAdapter);
                }
                else
                {
                    throw new Exception(resul);
                }
            }
            return ds;
        }
        /// <summary>
        /// Like the all-tables version, but fills only the listed tables in the given order. Names
        /// that are not in the dataset's schema go to FillDataSet as they are.
        /// </summary>
        public DataSet getConnTypedDataSet(Type dsType, String[] tableNames, String connName)
        {
            String moduleName = GetModuleNameFromDataSet(dsType);
            this.LoadModules(moduleName, connName);
            ModuleDef md = (ModuleDef)loadModules[moduleName + connName];
            IDAL mod = (IDAL)md.module;

            DataSet ds = getDataSetByType(dsType);
            if (ds == null)
            {
                return null;
            }
            foreach (String tableName in tableNames)
            {
                String sql = getTypedCmd(mod, null, ds.DataSetName, tableName, null);
                String resul = mod.SetSelectCommand(sql);
                if (resul == "")
                {
                    mod.FillDataSet(ds, tableName, mod.SelectAdapter);
                }
                else
                {
                    throw new Exception(resul);
                }
            }
            return ds;
        }
        /// <summary>
        /// Single-table typed fetch. It requires connName and forwards with no parameters and no
        /// query name.
        /// </summary>
        public DataSet getConnTypedDataSet(Type dsType, String tableName, String connName)
        {
            if (connName != null)
            {
                return getConnTypedDataSet(dsType, tableName, connName, (QueryParams)null, (String)null);
            }
            else
                throw new Exception("No hay conexión establecida");
        }
        /// <summary>
        /// Resolves the table's SQL with pList, which may append the toolbar tag, and substitutes
        /// the parameters. It fills that table of the cached dataset through SelectAdapter and
        /// returns the DataSet that FillDataSet gives back.
        /// </summary>
        public DataSet getConnTypedDataSet(Type dsType, String tableName, String connName, QueryParams pList)
        {
            String moduleName = GetModuleNameFromDataSet(dsType);
            this.LoadModules(moduleName, connName);
            ModuleDef md = (ModuleDef)loadModules[moduleName + connName];
            IDAL mod = (IDAL)md.module;
            DataSet ds = getDataSetByType(dsType);
            if (ds == null)
            {
                return null;
            }
            // Substitution runs after getTypedCmd, so it also sees any tag appended there.
            String sql = getTypedCmd(mod, null, ds.DataSetName, tableName, pList);
            if (pList != null)
            {
                sql = pList.ReplaceParams(sql);
                if (sql == null)
                    return null;
            }
            String resul = mod.SetSelectCommand(sql);
            if (resul == "")
            {
                ds = mod.FillDataSet(ds, tableName, mod.SelectAdapter);
            }
            else
            {
                throw new Exception(resul);
            }
            return ds;
        }
        /// <summary>
        /// Paged typed fetch without parameters. beginPaging and endPaging surround the table SQL,
        /// the window goes to SetSelectCommand, and rows come back through PagingAdapter.
        /// </summary>
        public DataSet getConnTypedDataSet(Type dsType, String tableName, String connName, long startRecord, long endRecord)
        {
            String moduleName = GetModuleNameFromDataSet(dsType);
            this.LoadModules(moduleName, connName);
            ModuleDef md = (ModuleDef)loadModules[moduleName + connName];
            IDAL mod = (IDAL)md.module;
            DataSet ds = getDataSetByType(dsType);
            if (ds == null)
            {
                return null;
            }
            String sql = getTypedCmd(mod, null, ds.DataSetName, tableName, null);
            sql = mod.QueryMap["beginPaging"].ToString() + sql + mod.QueryMap["endPaging"].ToString();
            String resul = mod.SetSelectCommand(sql, startRecord, endRecord);
            if (resul == "")
            {
                ds = mod.FillDataSet(ds, tableName,mod.PagingAdapter);
            }
            else
            {
                throw new Exception(resul);
            }
            return ds;
        }
        /// <summary>
        /// Paged typed fetch with parameters, in the same order of steps as the unpaged version
        /// plus the paging wrap.
        /// </summary>
        public DataSet getConnTypedDataSet(Type dsType, String tableName, String connName, long startRecord, long endRecord, QueryParams pList)
        {
            String moduleName = GetModuleNameFromDataSet(dsType);
            this.LoadModules(moduleName, connName);
            ModuleDef md = (ModuleDef)loadModules[moduleName + connName];
            IDAL mod = (IDAL)md.module;
            DataSet ds = getDataSetByType(dsType);
            if (ds == null)
            {
                return null;
            }
            String sql = getTypedCmd(mod, null, ds.DataSetName, tableName, pList);
            if (pList != null)
            {
                sql = pList.ReplaceParams(sql);
                if (sql == null)
                    return null;
            }
            sql = mod.QueryMap["beginPaging"].ToString() + sql + mod.QueryMap["endPaging"].ToString();
            String resul = mod.SetSelectCommand(sql, startRecord, endRecord);
            if (resul == "")
            {
                // The dataset is taken from the cache again, which clears it once more right
                // before the fill.
                ds = getDataSetByType(dsType);
                ds = mod.FillDataSet(ds, tableName, mod.PagingAdapter);
            }
            else
            {
                throw new Exception(resul);
            }
            return ds;
        }
        /// <summary>
        /// Same as the version above, with pQueryName choosing the QueryMap entry instead of the
        /// default "DataSetName.TableName" key.
        /// </summary>
        public DataSet getConnTypedDataSet(Type dsType, String tableName, String connName, long startRecord, long endRecord, QueryParams pList, String pQueryName)
        {
            String moduleName = GetModuleNameFromDataSet(dsType);
            this.LoadModules(moduleName, connName);
            ModuleDef md = (ModuleDef)loadModules[moduleName + connName];
            IDAL mod = (IDAL)md.module;
            DataSet ds = getDataSetByType(dsType);
            if (ds == null)
            {
                return null;
            }
            String sql = getTypedCmd(mod, pQueryName, ds.DataSetName, tableName, pList);
            if (pList != null)
            {
                sql = pList.ReplaceParams(sql);
                if (sql == null)
                    return null;
            }
            sql = mod.QueryMap["beginPaging"].ToString() + sql + mod.QueryMap["endPaging"].ToString();
            String resul = mod.SetSelectCommand(sql, startRecord, endRecord);
            if (resul == "")
            {
                ds = getDataSetByType(dsType);
                ds = mod.FillDataSet(ds, tableName, mod.PagingAdapter);
            }
            else
            {
                throw new Exception(resul);
            }
            return ds;
        }
        /// <summary>
        /// Unpaged typed fetch with an explicit query name and optional parameters; the other
        /// single-table overloads end here.
        /// </summary>
        public DataSet getConnTypedDataSet(Type dsType, String tableName, String connName, QueryParams pList, String pQueryName)
        {
            
            String moduleName = GetModuleNameFromDataSet(dsType);
            this.LoadModules(moduleName, connName);
            ModuleDef md = (ModuleDef)loadModules[moduleName + connName];
            IDAL mod = (IDAL)md.module;
            DataSet ds = getDataSetByType(dsType);
            if (ds == null)
            {
                return null;
            }
            String sql = getTypedCmd(mod, pQueryName, ds.DataSetName, tableName, pList);
            if (pList != null)
            {
                sql = pList.ReplaceParams(sql);
                if (sql == null)
                    return null;
            }
            String resul = mod.SetSelectCommand(sql);
            if (resul == "")
            {
                ds = mod.FillDataSet(ds, tableName, mod.SelectAdapter);
            }
            else
            {
                throw new Exception(resul);
            }
            return ds;
        }
        /// <summary>
        /// Runs on connName but, like several wrappers here, refuses to run unless a default
        /// connection is also set.
        /// </summary>
        public DataSet getConnTypedDataSet(Type dsType, String tableName, String connName, String pQueryName)
        {
            if (defaultConnName != null)
            {
                return getConnTypedDataSet(dsType, tableName, connName, (QueryParams)null, pQueryName);
            }
            else
                throw new Exception("No hay conexión por default");
        }
        
        /// <summary>
        /// Ranked typed fetch. After validation, the cached dataset is obtained and cleared before
        /// the module loads, so the cache is emptied even if loading fails. getTypedCmd resolves
        /// the table SQL, getRankCmd ranks, pages and filters it, and the table is filled through
        /// SelectAdapter.
        /// </summary>
        public DataSet getConnTypedDataSet(Type dsType, string tableName, String connName, FilterTypes rankType, IntRange range, String rankField, IntRange records, String rankFilter, String rankSort, QueryParams pList, String queryName)
        {
            if (!IsValid(connName, range, records))
                return null;

            String pksql = "";
            String moduleName = GetModuleNameFromDataSet(dsType);
            DataSet ds = getDataSetByType(dsType);
            if (ds == null)
                return null;

            this.LoadModules(moduleName, connName);
            ModuleDef md = (ModuleDef)loadModules[moduleName + connName];
            IDAL mod = (IDAL)md.module;

            pksql = getTypedCmd(mod, queryName, ds.DataSetName, tableName, pList);
            if (pksql == null)
                return null;

            // pList goes to getRankCmd, which performs the substitution itself, so it is not
            // applied twice.
            pksql = getRankCmd(mod, pksql, rankType, range, rankField, rankFilter, rankSort, records, pList);

            mod.SetSelectCommand(pksql);
            ds = mod.FillDataSet(ds, tableName, mod.SelectAdapter);
            return ds;
        }
        /// <summary>
        /// Ranked typed overloads that fill in defaults: a null pList, an empty rank filter and
        /// sort, a null records range, or an empty queryName. getTypedCmd treats an empty queryName
        /// as "DataSetName.TableName".
        /// </summary>
        public DataSet getConnTypedDataSet(Type dsType, String tableName, String connName, FilterTypes rankType, IntRange range, String rankField, IntRange records, String rankFilter, String rankSort, String queryName)
        {
            QueryParams pList = null;
            return getConnTypedDataSet(dsType, tableName, connName, rankType, range, rankField, records, rankFilter, rankSort, pList, queryName);
        }
        public DataSet getConnTypedDataSet(Type dsType, String tableName, String connName, FilterTypes rankType, IntRange range, String rankField, IntRange records, QueryParams pList, String queryName)
        {
            String rankFilter = string.Empty;
            String rankSort = string.Empty;
            return getConnTypedDataSet(dsType, tableName, connName, rankType, range, rankField, records, rankFilter, rankSort, pList, queryName);
        }
        public DataSet getConnTypedDataSet(Type dsType, String tableName, String connName, FilterTypes rankType, IntRange range, String rankField, IntRange records, String queryName)
        {
            String rankFilter = string.Empty;
            String rankSort = string.Empty;
            QueryParams pList = null;
            return getConnTypedDataSet(dsType, tableName, connName, rankType, range, rankField, records, rankFilter, rankSort, pList, queryName);
        }

        public DataSet getConnTypedDataSet(Type dsType, String tableName, String connName, FilterTypes rankType, IntRange range, String rankField, String rankFilter, String rankSort, QueryParams pList, String queryName)
        {
            IntRange records = null;
            return getConnTypedDataSet(dsType, tableName, connName, rankType, range, rankField, records, rankFilter, rankSort, pList, queryName);
        }
        public DataSet getConnTypedDataSet(Type dsType, String tableName, String connName, FilterTypes rankType, IntRange range, String rankField, String rankFilter, String rankSort, String queryName)
        {
            QueryParams pList = null;
            return getConnTypedDataSet(dsType, tableName, connName, rankType, range, rankField, rankFilter, rankSort, pList, queryName);
        }
        public DataSet getConnTypedDataSet(Type dsType, String tableName, String connName, FilterTypes rankType, IntRange range, String rankField, QueryParams pList, String queryName)
        {
            String rankFilter = string.Empty;
            String rankSort = string.Empty;
            return getConnTypedDataSet(dsType, tableName, connName, rankType, range, rankField, rankFilter, rankSort, pList, queryName);
        }
        public DataSet getConnTypedDataSet(Type dsType, String tableName, String connName, FilterTypes rankType, IntRange range, String rankField, String queryName)
        {
            String rankFilter = string.Empty;
            String rankSort = string.Empty;
            QueryParams pList = null;
            return getConnTypedDataSet(dsType, tableName, connName, rankType, range, rankField, rankFilter, rankSort, pList, queryName);
        }

        public DataSet getConnTypedDataSet(Type dsType, String tableName, String connName, FilterTypes rankType, IntRange range, String rankField, IntRange records, String rankFilter, String rankSort, QueryParams pList)
        {
            String queryName = string.Empty;
            return getConnTypedDataSet(dsType, tableName, connName, rankType, range, rankField, records, rankFilter, rankSort, pList, queryName);
        }
        public DataSet getConnTypedDataSet(Type dsType, String tableName, String connName, FilterTypes rankType, IntRange range, String rankField, IntRange records, String rankFilter, String rankSort)
        {
            QueryParams pList = null;
            return getConnTypedDataSet(dsType, tableName, connName, rankType, range, rankField, records, rankFilter, rankSort, pList);
        }
        public DataSet getConnTypedDataSet(Type dsType, String tableName, String connName, FilterTypes rankType, IntRange range, String rankField, IntRange records, QueryParams pList)
        {
            String rankFilter = string.Empty;
            String rankSort = string.Empty;
            return getConnTypedDataSet(dsType, tableName, connName, rankType, range, rankField, records, rankFilter, rankSort, pList);
        }
        public DataSet getConnTypedDataSet(Type dsType, String tableName, String connName, FilterTypes rankType, IntRange range, String rankField, IntRange records)
        {
            String rankFilter = string.Empty;
            String rankSort = string.Empty;
            QueryParams pList = null;
            return getConnTypedDataSet(dsType, tableName, connName, rankType, range, rankField, records, rankFilter, rankSort, pList);
        }
        public DataSet getConnTypedDataSet(Type dsType, String tableName, String connName, FilterTypes rankType, IntRange range, String rankField, String rankFilter, String rankSort, QueryParams pList)
        {
            IntRange records = null;
            String queryName = string.Empty;
            return getConnTypedDataSet(dsType, tableName, connName, rankType, range, rankField, records, rankFilter, rankSort, pList, queryName);
        }
        public DataSet getConnTypedDataSet(Type dsType, String tableName, String connName, FilterTypes rankType, IntRange range, String rankField, String rankFilter, String rankSort)
        {
            QueryParams pList = null;
            return getConnTypedDataSet(dsType, tableName, connName, rankType, range, rankField, rankFilter, rankSort, pList);
        }
        public DataSet getConnTypedDataSet(Type dsType, String tableName, String connName, FilterTypes rankType, IntRange range, String rankField, QueryParams pList)
        {
            String rankFilter = string.Empty;
            String rankSort = string.Empty;
            return getConnTypedDataSet(dsType, tableName, connName, rankType, range, rankField, rankFilter, rankSort, pList);
        }
        public DataSet getConnTypedDataSet(Type dsType, String tableName, String connName, FilterTypes rankType, IntRange range, String rankField)
        {
            String rankFilter = string.Empty;
            String rankSort = string.Empty;
            QueryParams pList = null;
            return getConnTypedDataSet(dsType, tableName, connName, rankType, range, rankField, rankFilter, rankSort, pList);
        }
        #endregion
        #region GetCount
        /// <summary>
        /// Count overloads that return a plain row total on the default connection and throw when
        /// it is unset.
        /// </summary>
        public long GetCount(Type dsType, String tableName)
        {
            if (defaultConnName != null)
            {
                return GetConnCount(dsType, tableName, this.defaultConnName);
            }
            else
                throw new Exception("No hay conexión por default");
        }
        public long GetCount(Type dsType, String tableName, QueryParams pList)
        {
            if (defaultConnName != null)
            {
                return GetConnCount(dsType, tableName, this.defaultConnName, pList);
            }
            else
                throw new Exception("No hay conexión por default");
        }
        public long GetCount(Type dsType, String tableName, String pQueryName)
        {
            if (defaultConnName != null)
            {
                return GetConnCount(dsType, tableName, this.defaultConnName, pQueryName);
            }
            else
                throw new Exception("No hay conexión por default");
        }
        public long GetCount(Type dsType, String tableName, QueryParams pList, String pQueryName)
        {
            if (defaultConnName != null)
            {
                return GetConnCount(dsType, tableName, this.defaultConnName, pList, pQueryName);
            }
            else
                throw new Exception("No hay conexión por default");
        }
        public long GetCount(String module, String queryName, QueryParams pList)
        {
            if (defaultConnName != null)
            {
                return GetConnCount(module, queryName, this.defaultConnName, pList);
            }
            else
                throw new Exception("No hay conexión por default");
        }
        /// <summary>
        /// Ranked count overloads. They return the row window as the IntRange that getRankCount
        /// builds.
        /// </summary>
        public IntRange GetCount(Type dsType, String tableName, FilterTypes rankType, IntRange range,
            String rankField, String rankFilter, String rankSort, QueryParams pList)
        {
            return GetConnCount(dsType, tableName, this.DefaultConnName, rankType, range, rankField, rankFilter, rankSort, pList);
        }
        public IntRange GetCount(Type dsType, String tableName, FilterTypes rankType, IntRange range, String rankField, String rankFilter, String rankSort)
        {
            return GetConnCount(dsType, tableName, this.DefaultConnName, rankType, range, rankField, rankFilter, rankSort);
        }
        public IntRange GetCount(Type dsType, String tableName, FilterTypes rankType, IntRange range, String rankField, QueryParams pList)
        {
            return GetConnCount(dsType, tableName, this.DefaultConnName, rankType, range, rankField, pList);
        }
        public IntRange GetCount(Type dsType, String tableName, FilterTypes rankType, IntRange range, String rankField)
        {
            return GetConnCount(dsType, tableName, this.DefaultConnName, rankType, range, rankField);
        }
        public IntRange GetCount(String module, String queryName, FilterTypes rankType, IntRange range,
            String rankField, String rankFilter, String rankSort, QueryParams pList)
        {
            return GetConnCount(module, queryName, this.DefaultConnName, rankType, range, rankField, rankFilter, rankSort, pList);
        }
        public IntRange GetCount(String module, String queryName, FilterTypes rankType, IntRange range, String rankField, String rankFilter, String rankSort)
        {
            return GetConnCount(module, queryName, this.DefaultConnName, rankType, range, rankField, rankFilter, rankSort);
        }
        public IntRange GetCount(String module, String queryName, FilterTypes rankType, IntRange range, String rankField, QueryParams pList)
        {
            return GetConnCount(module, queryName, this.DefaultConnName, rankType, range, rankField, pList);
        }
        public IntRange GetCount(String module, String queryName, FilterTypes rankType, IntRange range, String rankField)
        {
            return GetConnCount(module, queryName, this.DefaultConnName, rankType, range, rankField);
        }
        /// <summary>
        /// These forwarders require a default connection even when the count runs on connName.
        /// </summary>
        public long GetConnCount(Type dsType, String tableName, String connName)
        {
            if (defaultConnName != null)
            {
                return GetConnCount(dsType, tableName, connName, (QueryParams)null, (String)null);
            }
            else
                throw new Exception("No hay conexión por default");
        }
        public long GetConnCount(Type dsType, String tableName, String connName, QueryParams pList)
        {
            if (defaultConnName != null)
            {
                return GetConnCount(dsType, tableName, connName, pList, (String)null);
            }
            else
                throw new Exception("No hay conexión por default");
        }
        /// <summary>
        /// Counts a table query by wrapping it as SELECT ROUND(COUNT(1),0) FROM (...) countTable.
        /// An empty string is passed as the dataset name, so without pQueryName the QueryMap key
        /// tried is ".tableName". No parameters are applied on this path.
        /// </summary>
        public long GetConnCount(Type dsType, String tableName, String connName, String pQueryName)
        {
            String moduleName = GetModuleNameFromDataSet(dsType);
            this.LoadModules(moduleName, connName);
            ModuleDef md = (ModuleDef)loadModules[moduleName + connName];
            IDAL mod = (IDAL)md.module;
            String pksql = getTypedCmd(mod, pQueryName, "", tableName, null);
            if (pksql == null)
            {
                // Throws when no source yields SQL for the table.
                throw new Exception("No existe un adapter para la tabla: " + tableName);
            }
            object scalar = null;
            pksql = "SELECT ROUND(COUNT(1),0) FROM (" + pksql + ") countTable ";
            try
            {
                scalar = mod.ExecuteScalar(pksql);
            }
            catch (Exception ee)
            {
                throw new Exception(ee.Message);
            }
            return Helpers.ObjToInt64(scalar);
        }
        /// <summary>
        /// Counts with parameters. The cached dataset supplies its DataSetName for the query key
        /// and is cleared as a side effect. Parameters are substituted and the query is wrapped in
        /// a COUNT. Returns -1 when the dataset is missing or substitution returns null.
        /// </summary>
        public long GetConnCount(Type dsType, String tableName, String connName, QueryParams pList, String pQueryName)
        {
            String moduleName = GetModuleNameFromDataSet(dsType);
            this.LoadModules(moduleName, connName);
            ModuleDef md = (ModuleDef)loadModules[moduleName + connName];
            IDAL mod = (IDAL)md.module;
            DataSet dsEsq = getDataSetByType(dsType);
            if (dsEsq == null)
            {
                return -1;
            }
            String pksql = getTypedCmd(mod, pQueryName, dsEsq.DataSetName, tableName, pList);
            if (pList != null)
            {
                pksql = pList.ReplaceParams(pksql);
                if (pksql == null)
                    return -1;
            }
            object scalar = null;
            pksql = "SELECT ROUND(COUNT(1),0) FROM (" + pksql + ") cntTable ";
            try
            {
                scalar = mod.ExecuteScalar(pksql);
            }
            catch (Exception ee)
            {
                throw new Exception(ee.Message);
            }
            return Helpers.ObjToInt64(scalar);
        }
        /// <summary>
        /// Counts a named untyped query. Missing SQL is rejected up front only when pList has
        /// entries. Parameters are then substituted and the query wrapped in a COUNT, with -1
        /// returned when substitution returns null.
        /// </summary>
        public long GetConnCount(String module, String queryName, String connName, QueryParams pList)
        {
            this.LoadModules(module, connName);
            ModuleDef md = (ModuleDef)loadModules[module + connName];
            IDAL mod = (IDAL)md.module;
            String pksql = getCmd(mod, queryName);
            if (pList != null && pList.Count > 0)
            {
                if (pksql == null)
                {
                    throw new Exception("Debe definir el query " + queryName);
                }
            }
            if (pList != null)
            {
                pksql = pList.ReplaceParams(pksql);
                if (pksql == null)
                    return -1;
            }
            object scalar = null;
            pksql = "SELECT ROUND(COUNT(1),0) FROM (" + pksql + ") cntTable ";
            try
            {
                scalar = mod.ExecuteScalar(pksql);
            }
            catch (Exception ee)
            {
                throw new Exception(ee.Message);
            }
            return Helpers.ObjToInt64(scalar);
        }
        /// <summary>
        /// Ranked typed count. It resolves the table SQL with pList and hands it to getRankCount,
        /// which returns Start 0 and End -1 for an empty window.
        /// </summary>
        public IntRange GetConnCount(Type dsType, String tableName, String connName, FilterTypes rankType, IntRange range, String rankField, String rankFilter, String rankSort, QueryParams pList)
        {
            if (!IsValid(connName, range, null))
                return null;
            IntRange countRange;
            String pksql = "";
            String moduleName = GetModuleNameFromDataSet(dsType);
            DataSet ds = getDataSetByType(dsType);
            if (ds == null)
                return null;
            this.LoadModules(moduleName, connName);
            ModuleDef md = (ModuleDef)loadModules[moduleName + connName];
            IDAL mod = (IDAL)md.module;
            pksql = getTypedCmd(mod, null, ds.DataSetName, tableName, pList);
            if (pksql == null)
                return null;
            countRange = getRankCount(mod, pksql, rankType, range, rankField, rankFilter, rankSort, pList);
            return countRange;
        }
        public IntRange GetConnCount(Type dsType, String tableName, String connName, FilterTypes rankType, IntRange range, String rankField, String rankFilter, String rankSort)
        {
            QueryParams pList = null;
            return GetConnCount(dsType, tableName, connName, rankType, range, rankField, rankFilter, rankSort, pList);
        }
        public IntRange GetConnCount(Type dsType, String tableName, String connName, FilterTypes rankType, IntRange range, String rankField, QueryParams pList)
        {
            String rankFilter = string.Empty;
            String rankSort = string.Empty;
            return GetConnCount(dsType, tableName, connName, rankType, range, rankField, rankFilter, rankSort, pList);
        }
        public IntRange GetConnCount(Type dsType, String tableName, String connName, FilterTypes rankType, IntRange range, String rankField)
        {
            String rankFilter = string.Empty;
            String rankSort = string.Empty;
            QueryParams pList = null;
            return GetConnCount(dsType, tableName, connName, rankType, range, rankField, rankFilter, rankSort, pList);
        }
        /// <summary>
        /// Ranked untyped count on a named query; getRankCount does the parameter substitution.
        /// </summary>
        public IntRange GetConnCount(String module, String queryName, String connName, FilterTypes rankType, IntRange range, String rankField, String rankFilter, String rankSort, QueryParams pList)
        {
            if (!IsValid(connName, range, null))
                return null;
            IntRange countRange;
            String pksql = "";

            this.LoadModules(module, connName);
            ModuleDef md = (ModuleDef)loadModules[module + connName];
            IDAL mod = (IDAL)md.module;
            pksql = getCmd(mod, queryName);
            countRange = getRankCount(mod, pksql, rankType, range, rankField, rankFilter, rankSort, pList);
            return countRange;
        }
        public IntRange GetConnCount(String module, String queryName, String connName, FilterTypes rankType, IntRange range, String rankField, String rankFilter, String rankSort)
        {
            QueryParams pList = null;
            return GetConnCount(module, queryName, connName, rankType, range, rankField, rankFilter, rankSort, pList);
        }
        public IntRange GetConnCount(String module, String queryName, String connName, FilterTypes rankType, IntRange range, String rankField, QueryParams pList)
        {
            String rankFilter = string.Empty;
            String rankSort = string.Empty;
            return GetConnCount(module, queryName, connName, rankType, range, rankField, rankFilter, rankSort, pList);
        }
        public IntRange GetConnCount(String module, String queryName, String connName, FilterTypes rankType, IntRange range, String rankField)
        {
            String rankFilter = string.Empty;
            String rankSort = string.Empty;
            QueryParams pList = null;
            return GetConnCount(module, queryName, connName, rankType, range, rankField, rankFilter, rankSort, pList);
        }
        #endregion
        #region getTotals
        /// <summary>
        /// Totals overloads on the default connection. With no default set, IsValid in the core
        /// method throws.
        /// </summary>
        public DataSet getTotals(String[] fields, TotalOperation operation, Type dsType, String tableName)
        {
            return getConnTotals(fields, operation, dsType, tableName, this.defaultConnName);
        }
        public DataSet getTotals(String[] fields, TotalOperation operation, Type dsType, String tableName, QueryParams pList)
        {
            return getConnTotals(fields, operation, dsType, tableName, this.defaultConnName, pList);
        }
        public DataSet getTotals(String[] fields, TotalOperation operation, Type dsType, String tableName, long startRecord, long endRecord)
        {
            return getConnTotals(fields, operation, dsType, tableName, this.defaultConnName, startRecord, endRecord);
        }
        public DataSet getTotals(String[] fields, TotalOperation operation, Type dsType, String tableName, long startRecord, long endRecord, QueryParams pList)
        {
            return getConnTotals(fields, operation, dsType, tableName, this.defaultConnName, startRecord, endRecord, pList);
        }
        public DataSet getTotals(String[] fields, TotalOperation operation, Type dsType, string tableName, FilterTypes rankType, IntRange range,
            String rankField, IntRange records, String rankFilter, QueryParams pList)
        {
            return getConnTotals(fields, operation, dsType, tableName, this.defaultConnName, rankType, range, rankField, records, rankFilter, pList);
        }
        public DataSet getTotals(String[] fields, TotalOperation operation, Type dsType, String tableName, FilterTypes rankType, IntRange range, String rankField, IntRange records, String rankFilter)
        {
            return getConnTotals(fields, operation, dsType, tableName, this.defaultConnName, rankType, range, rankField, records, rankFilter);
        }
        public DataSet getTotals(String[] fields, TotalOperation operation, Type dsType, String tableName, FilterTypes rankType, IntRange range, String rankField, IntRange records, QueryParams pList)
        {
            return getConnTotals(fields, operation, dsType, tableName, this.defaultConnName, rankType, range, rankField, records, pList);
        }
        public DataSet getTotals(String[] fields, TotalOperation operation, Type dsType, String tableName, FilterTypes rankType, IntRange range, String rankField, IntRange records)
        {
            return getConnTotals(fields, operation, dsType, tableName, this.defaultConnName, rankType, range, rankField, records);
        }
        public DataSet getTotals(String[] fields, TotalOperation operation, Type dsType, String tableName, FilterTypes rankType, IntRange range, String rankField, String rankFilter, QueryParams pList)
        {
            return getConnTotals(fields, operation, dsType, tableName, this.defaultConnName, rankType, range, rankField, rankFilter, pList);
        }
        public DataSet getTotals(String[] fields, TotalOperation operation, Type dsType, String tableName, FilterTypes rankType, IntRange range, String rankField, String rankFilter)
        {
            return getConnTotals(fields, operation, dsType, tableName, this.defaultConnName, rankType, range, rankField, rankFilter);
        }
        public DataSet getTotals(String[] fields, TotalOperation operation, Type dsType, String tableName, FilterTypes rankType, IntRange range, String rankField, QueryParams pList)
        {
            return getConnTotals(fields, operation, dsType, tableName, this.defaultConnName, rankType, range, rankField, pList);
        }
        public DataSet getTotals(String[] fields, TotalOperation operation, Type dsType, String tableName, FilterTypes rankType, IntRange range, String rankField)
        {
            return getConnTotals(fields, operation, dsType, tableName, this.defaultConnName, rankType, range, rankField);
        }
        public DataSet getTotals(String[] fields, TotalOperation operation, String module, String queryName)
        {
            return getConnTotals(fields, operation, module, queryName, this.defaultConnName);
        }
        public DataSet getTotals(String[] fields, TotalOperation operation, String module, String queryName, QueryParams pList)
        {
            return getConnTotals(fields, operation, module, queryName, this.defaultConnName, pList);
        }
        public DataSet getTotals(String[] fields, TotalOperation operation, String module, String queryName, long startRecord, long endRecord)
        {
            return getConnTotals(fields, operation, module, queryName, this.defaultConnName, startRecord, endRecord);
        }
        public DataSet getTotals(String[] fields, TotalOperation operation, String module, String queryName, long startRecord, long endRecord, QueryParams pList)
        {
            return getConnTotals(fields, operation, module, queryName, this.defaultConnName, startRecord, endRecord, pList);
        }
        public DataSet getTotals(String[] fields, TotalOperation operation, String module, String queryName, FilterTypes rankType, IntRange range,
            String rankField, IntRange records, String rankFilter, QueryParams pList)
        {
            return getConnTotals(fields, operation, module, queryName, this.defaultConnName, rankType, range, rankField, records, rankFilter, pList);
        }
        public DataSet getTotals(String[] fields, TotalOperation operation, String module, String queryName, FilterTypes rankType, IntRange range, String rankField, IntRange records, String rankFilter)
        {
            return getConnTotals(fields, operation, module, queryName, this.defaultConnName, rankType, range, rankField, records, rankFilter);
        }
        public DataSet getTotals(String[] fields, TotalOperation operation, String module, String queryName, FilterTypes rankType, IntRange range, String rankField, IntRange records, QueryParams pList)
        {
            return getConnTotals(fields, operation, module, queryName, this.defaultConnName, rankType, range, rankField, records, pList);
        }
        public DataSet getTotals(String[] fields, TotalOperation operation, String module, String queryName, FilterTypes rankType, IntRange range, String rankField, IntRange records)
        {
            return getConnTotals(fields, operation, module, queryName, this.defaultConnName, rankType, range, rankField, records);
        }
        public DataSet getTotals(String[] fields, TotalOperation operation, String module, String queryName, FilterTypes rankType, IntRange range, String rankField, String rankFilter, QueryParams pList)
        {
            return getConnTotals(fields, operation, module, queryName, this.defaultConnName, rankType, range, rankField, rankFilter, pList);
        }
        public DataSet getTotals(String[] fields, TotalOperation operation, String module, String queryName, FilterTypes rankType, IntRange range, String rankField, String rankFilter)
        {
            return getConnTotals(fields, operation, module, queryName, this.defaultConnName, rankType, range, rankField, rankFilter);
        }
        public DataSet getTotals(String[] fields, TotalOperation operation, String module, String queryName, FilterTypes rankType, IntRange range, String rankField, QueryParams pList)
        {
            return getConnTotals(fields, operation, module, queryName, this.defaultConnName, rankType, range, rankField, pList);
        }
        public DataSet getTotals(String[] fields, TotalOperation operation, String module, String queryName, FilterTypes rankType, IntRange range, String rankField)
        {
            return getConnTotals(fields, operation, module, queryName, this.defaultConnName, rankType, range, rankField);
        }
        public DataSet getConnTotals(String[] fields, TotalOperation operation, Type dsType, String tableName, String connName)
        {
            QueryParams pList = null;
            return getConnTotals(fields, operation, dsType, tableName, connName, pList);
        }
        /// <summary>
        /// Aggregates over a whole typed-table query. It validates with a 0..0 range only to check
        /// connName, resolves and parameterises the SQL, wraps it with getTotalCmd, and fills a new
        /// plain DataSet under tableName. The cached typed dataset supplies only its name and is
        /// cleared along the way.
        /// </summary>
        public DataSet getConnTotals(String[] fields, TotalOperation operation, Type dsType, String tableName, String connName, QueryParams pList)
        {
            if (!IsValid(connName, new IntRange(0, 0), null))
                return null;

            String pksql = "";
            String moduleName = GetModuleNameFromDataSet(dsType);
            DataSet ds = getDataSetByType(dsType);
            if (ds == null)
                return null;

            this.LoadModules(moduleName, connName);
            ModuleDef md = (ModuleDef)loadModules[moduleName + connName];
            IDAL mod = (IDAL)md.module;

            pksql = getTypedCmd(mod, null, ds.DataSetName, tableName, pList);
            if (pksql == null)
                return null;
            if (pList != null)
            {
                pksql = pList.ReplaceParams(pksql);
                if (pksql == null)
                    return null;
            }
            // getTotalCmd runs after substitution, so the aggregate wrapper itself never contains
            // parameters.
            pksql = getTotalCmd(mod, fields, operation, pksql);

            mod.SetSelectCommand(pksql);
            ds = new DataSet();
            mod.FillDataSet(ds, tableName, mod.SelectAdapter);
            return ds;
        }
        public DataSet getConnTotals(String[] fields, TotalOperation operation, Type dsType, String tableName, String connName, long startRecord, long endRecord)
        {
            QueryParams pList = null;
            return getConnTotals(fields, operation, dsType, tableName, connName, startRecord, endRecord, pList);
        }
        /// <summary>
        /// Paged totals. The query is cut to startRecord..endRecord with PageCmd directly, without
        /// beginPaging and endPaging, before the aggregates are applied, so the totals cover only
        /// that window.
        /// </summary>
        public DataSet getConnTotals(String[] fields, TotalOperation operation, Type dsType, String tableName, String connName, long startRecord, long endRecord, QueryParams pList)
        {
            if (!IsValid(connName, new IntRange(startRecord, endRecord), null))
                return null;

            String pksql = "";
            String moduleName = GetModuleNameFromDataSet(dsType);
            DataSet ds = getDataSetByType(dsType);
            if (ds == null)
                return null;

            this.LoadModules(moduleName, connName);
            ModuleDef md = (ModuleDef)loadModules[moduleName + connName];
            IDAL mod = (IDAL)md.module;

            pksql = getTypedCmd(mod, null, ds.DataSetName, tableName, pList);
            if (pksql == null)
                return null;
            if (pList != null)
            {
                pksql = pList.ReplaceParams(pksql);
                if (pksql == null)
                    return null;
            }
            pksql = String.Format(mod.QueryMap["PageCmd"].ToString(), pksql, endRecord, startRecord);
            pksql = getTotalCmd(mod, fields, operation, pksql);

            mod.SetSelectCommand(pksql);
            ds = new DataSet();
            mod.FillDataSet(ds, tableName, mod.SelectAdapter);
            return ds;
        }
        /// <summary>
        /// Ranked totals. getRankCmd builds the ranked window with an empty sort, then getTotalCmd
        /// aggregates it, and sums, averages, minimums and maximums do not depend on row order.
        /// </summary>
        public DataSet getConnTotals(String[] fields, TotalOperation operation, Type dsType, String tableName, String connName, FilterTypes rankType, IntRange range,
            String rankField, IntRange records, String rankFilter, QueryParams pList)
        {
            if (!IsValid(connName, range, records))
                return null;

            String pksql = "";
            String moduleName = GetModuleNameFromDataSet(dsType);
            DataSet ds = getDataSetByType(dsType);
            if (ds == null)
                return null;

            this.LoadModules(moduleName, connName);
            ModuleDef md = (ModuleDef)loadModules[moduleName + connName];
            IDAL mod = (IDAL)md.module;

            pksql = getTypedCmd(mod, null, ds.DataSetName, tableName, pList);
            if (pksql == null)
                return null;

            pksql = getRankCmd(mod, pksql, rankType, range, rankField, rankFilter, string.Empty, records, pList);
            pksql = getTotalCmd(mod, fields, operation, pksql);

            mod.SetSelectCommand(pksql);
            ds = new DataSet();
            mod.FillDataSet(ds, tableName, mod.SelectAdapter);
            return ds;
        }
        /// <summary>
        /// Defaulting overloads for ranked typed totals.
        /// </summary>
        public DataSet getConnTotals(String[] fields, TotalOperation operation, Type dsType, String tableName, String connName, FilterTypes rankType, IntRange range, String rankField, IntRange records, String rankFilter)
        {
            QueryParams pList = null;
            return getConnTotals(fields, operation, dsType, tableName, connName, rankType, range, rankField, records, rankFilter, pList);
        }
        public DataSet getConnTotals(String[] fields, TotalOperation operation, Type dsType, String tableName, String connName, FilterTypes rankType, IntRange range, String rankField, IntRange records, QueryParams pList)
        {
            String rankFilter = string.Empty;
            return getConnTotals(fields, operation, dsType, tableName, connName, rankType, range, rankField, records, rankFilter, pList);
        }
        public DataSet getConnTotals(String[] fields, TotalOperation operation, Type dsType, String tableName, String connName, FilterTypes rankType, IntRange range, String rankField, IntRange records)
        {
            String rankFilter = string.Empty;
            QueryParams pList = null;
            return getConnTotals(fields, operation, dsType, tableName, connName, rankType, range, rankField, records, rankFilter, pList);
        }
        public DataSet getConnTotals(String[] fields, TotalOperation operation, Type dsType, String tableName, String connName, FilterTypes rankType, IntRange range, String rankField, String rankFilter, QueryParams pList)
        {
            IntRange records = null;
            return getConnTotals(fields, operation, dsType, tableName, connName, rankType, range, rankField, records, rankFilter, pList);
        }
        public DataSet getConnTotals(String[] fields, TotalOperation operation, Type dsType, String tableName, String connName, FilterTypes rankType, IntRange range, String rankField, String rankFilter)
        {
            QueryParams pList = null;
            return getConnTotals(fields, operation, dsType, tableName, connName, rankType, range, rankField, rankFilter, pList);
        }
        public DataSet getConnTotals(String[] fields, TotalOperation operation, Type dsType, String tableName, String connName, FilterTypes rankType, IntRange range, String rankField, QueryParams pList)
        {
            String rankFilter = string.Empty;
            return getConnTotals(fields, operation, dsType, tableName, connName, rankType, range, rankField, rankFilter, pList);
        }
        public DataSet getConnTotals(String[] fields, TotalOperation operation, Type dsType, String tableName, String connName, FilterTypes rankType, IntRange range, String rankField)
        {
            String rankFilter = string.Empty;
            QueryParams pList = null;
            return getConnTotals(fields, operation, dsType, tableName, connName, rankType, range, rankField, rankFilter, pList);
        }
        public DataSet getConnTotals(String[] fields, TotalOperation operation, String module, String queryName, String connName)
        {
            QueryParams pList = null;
            return getConnTotals(fields, operation, module, queryName, connName, pList);
        }
        /// <summary>
        /// Totals over a named untyped query. Fills a new DataSet through SelectAdapter without
        /// naming the result table.
        /// </summary>
        public DataSet getConnTotals(String[] fields, TotalOperation operation, String module, String queryName, String connName, QueryParams pList)
        {
            if (!IsValid(connName, new IntRange(0, 0), null))
                return null;

            String pksql = "";

            this.LoadModules(module, connName);
            ModuleDef md = (ModuleDef)loadModules[module + connName];
            IDAL mod = (IDAL)md.module;

            pksql = getCmd(mod, queryName);
            if (pList != null)
            {
                pksql = pList.ReplaceParams(pksql);
                if (pksql == null)
                    return null;
            }
            pksql = getTotalCmd(mod, fields, operation, pksql);

            mod.SetSelectCommand(pksql);
            DataSet ds = new DataSet();
            mod.FillDataSet(ds, mod.SelectAdapter);
            return ds;
        }

        public DataSet getConnTotals(String[] fields, TotalOperation operation, String module, String queryName, String connName, long startRecord, long endRecord)
        {
            QueryParams pList = null;
            return getConnTotals(fields, operation, module, queryName, connName, startRecord, endRecord, pList);
        }
        /// <summary>
        /// Paged untyped totals, windowed with PageCmd before aggregation.
        /// </summary>
        public DataSet getConnTotals(String[] fields, TotalOperation operation, String module, String queryName, String connName, long startRecord, long endRecord, QueryParams pList)
        {
            if (!IsValid(connName, new IntRange(startRecord, endRecord), null))
                return null;

            String pksql = "";

            this.LoadModules(module, connName);
            ModuleDef md = (ModuleDef)loadModules[module + connName];
            IDAL mod = (IDAL)md.module;

            pksql = getCmd(mod, queryName);
            if (pList != null)
            {
                pksql = pList.ReplaceParams(pksql);
                if (pksql == null)
                    return null;
            }
            pksql = String.Format(mod.QueryMap["PageCmd"].ToString(), pksql, endRecord, startRecord);
            pksql = getTotalCmd(mod, fields, operation, pksql);

            mod.SetSelectCommand(pksql);
            DataSet ds = new DataSet();
            mod.FillDataSet(ds, mod.SelectAdapter);
            return ds;
        }
        /// <summary>
        /// Ranked untyped totals, built with an empty sort like the typed version.
        /// </summary>
        public DataSet getConnTotals(String[] fields, TotalOperation operation, String module, String queryName, String connName, FilterTypes rankType, IntRange range, String rankField, IntRange records, String rankFilter, QueryParams pList)
        {
            if (!IsValid(connName, range, records))
                return null;

            String pksql = "";

            this.LoadModules(module, connName);
            ModuleDef md = (ModuleDef)loadModules[module + connName];
            IDAL mod = (IDAL)md.module;

            pksql = getCmd(mod, queryName);
            pksql = getRankCmd(mod, pksql, rankType, range, rankField, rankFilter, string.Empty, records, pList);
            pksql = getTotalCmd(mod, fields, operation, pksql);

            mod.SetSelectCommand(pksql);
            DataSet ds = new DataSet();
            mod.FillDataSet(ds, mod.SelectAdapter);
            return ds;
        }
        public DataSet getConnTotals(String[] fields, TotalOperation operation, String module, String queryName, String connName, FilterTypes rankType, IntRange range, String rankField, IntRange records, String rankFilter)
        {
            QueryParams pList = null;
            return getConnTotals(fields, operation, module, queryName, connName, rankType, range, rankField, records, rankFilter, pList);
        }

        public DataSet getConnTotals(String[] fields, TotalOperation operation, String module, String queryName, String connName, FilterTypes rankType, IntRange range, String rankField, IntRange records, QueryParams pList)
        {
            String rankFilter = string.Empty;
            return getConnTotals(fields, operation, module, queryName, connName, rankType, range, rankField, records, rankFilter, pList);
        }
        public DataSet getConnTotals(String[] fields, TotalOperation operation, String module, String queryName, String connName, FilterTypes rankType, IntRange range, String rankField, IntRange records)
        {
            String rankFilter = string.Empty;
            QueryParams pList = null;
            return getConnTotals(fields, operation, module, queryName, connName, rankType, range, rankField, records, rankFilter, pList);
        }
        public DataSet getConnTotals(String[] fields, TotalOperation operation, String module, String queryName, String connName, FilterTypes rankType, IntRange range, String rankField, String rankFilter, QueryParams pList)
        {
            IntRange records = null;
            return getConnTotals(fields, operation, module, queryName, connName, rankType, range, rankField, records, rankFilter, pList);
        }
        public DataSet getConnTotals(String[] fields, TotalOperation operation, String module, String queryName, String connName, FilterTypes rankType, IntRange range, String rankField, String rankFilter)
        {
            QueryParams pList = null;
            return getConnTotals(fields, operation, module, queryName, connName, rankType, range, rankField, rankFilter, pList);
        }
        public DataSet getConnTotals(String[] fields, TotalOperation operation, String module, String queryName, String connName, FilterTypes rankType, IntRange range, String rankField, QueryParams pList)
        {
            String rankFilter = string.Empty;
            return getConnTotals(fields, operation, module, queryName, connName, rankType, range, rankField, rankFilter, pList);
        }
        public DataSet getConnTotals(String[] fields, TotalOperation operation, String module, String queryName, String connName, FilterTypes rankType, IntRange range, String rankField)
        {
            String rankFilter = string.Empty;
            QueryParams pList = null;
            return getConnTotals(fields, operation, module, queryName, connName, rankType, range, rankField, rankFilter, pList);
        }
        #endregion
        #region updateDataSet
        /// <summary>
        /// Update overloads on the default connection; each throws when it is unset.
        /// </summary>
        public DataSet updateDataSet(DataSet ds)
        {
            if (defaultConnName != null)
                return updateConnDataSet(ds, this.defaultConnName);
            else
                throw new Exception("No hay conexión por default");
        }
        public DataSet updateDataSet(DataSet ds, String tableName)
        {
            if (defaultConnName != null)
                return updateConnDataSet(ds, tableName, this.defaultConnName);
            else
                throw new Exception("No hay conexión por default");
        }
        public DataSet updateDataSet(DataSet ds, String[] tablesName)
        {
            if (defaultConnName != null)
                return updateConnDataSet(ds, tablesName, this.defaultConnName);
            else
                throw new Exception("No hay conexión por default");
        }
        /// <summary>
        /// Saves every changed table. If the assembly holds a rule subclass of the dataset's type,
        /// the changes are merged into it with preserveChanges set and rejected if any row error
        /// results. They are then copied into a new plain DataSet, which is saved and returned.
        /// Otherwise the caller's dataset is saved and returned. The module comes from the original
        /// type's namespace.
        /// </summary>
        public DataSet updateConnDataSet(DataSet ds, String connName)
        {
            DataSet dsDet;
            DataSet ruleDS = FindRuleDataSetByDsType(ds.GetType());
            if (ruleDS != null)
            {
                // preserveChanges true keeps the row states of the incoming changes, so added,
                // modified and deleted rows survive the merge into the rule DataSet.
                ruleDS.Merge(ds, true);
                if (ruleDS.HasErrors)
                    throw new Exception("No se cumplieron las reglas de negocio en " + ds.DataSetName);
                else
                {
                    dsDet = new DataSet();
                    dsDet.Merge(ruleDS, true);
                }
            }
            else
                dsDet = ds;
            String moduleName = GetModuleNameFromDataSet(ds.GetType());
            this.LoadModules(moduleName, connName);
            ModuleDef md = (ModuleDef)loadModules[moduleName + connName];
            IDAL mod = (IDAL)md.module;
            
            foreach (DataTable dt in dsDet.Tables)
            {
                // Tables without changes are skipped, and each changed table needs an adapter
                // registered under its name.
                if (dt.GetChanges() != null)
                {
                    IDataAdapter myAdapter = mod.FindAdapter(dt.TableName);
                    if (myAdapter != null)
                    {
                        try
                        {
                            // Update receives the whole dataset by ref, so the module may replace
                            // dsDet, and later tables and the return value see that instance.
                            mod.Update(myAdapter, ref dsDet);
                        }
                        catch (Exception ee)
                        {
                            throw new Exception(ee.Message);
                        }
                    }
                    else
                        throw new Exception("No tiene definido un DataAdapter para actualizar la tabla " + dt.TableName);
                }
            }
            return dsDet;
        }
        /// <summary>
        /// Single-table save after the same rule check. The table is looked up in the caller's ds,
        /// and the save runs whenever that table has rows at all, changed or not.
        /// </summary>
        public DataSet updateConnDataSet(DataSet ds, String tableName, String connName)
        {
            
            DataSet dsDet;
            DataSet ruleDS = FindRuleDataSetByDsType(ds.GetType());
            if (ruleDS != null)
            {
                ruleDS.Merge(ds, true);
                if (ruleDS.HasErrors)
                    throw new Exception("No se cumplieron las reglas de negocio en " + ds.DataSetName);
                else
                {
                    dsDet = new DataSet();
                    dsDet.Merge(ruleDS, true);
                }
            }
            else
                dsDet = ds;
            String moduleName = GetModuleNameFromDataSet(ds.GetType());
            this.LoadModules(moduleName, connName);
            ModuleDef md = (ModuleDef)loadModules[moduleName + connName];
            IDAL mod = (IDAL)md.module;
            // ds.Tables returns null for an unknown name, and reading Rows then throws.
            DataTable dt = ds.Tables[tableName];
            if (dt.Rows.Count > 0)
            {
                IDataAdapter myAdapter = mod.FindAdapter(dt.TableName);
                if (myAdapter != null)
                {
                    try
                    {
                        mod.Update(myAdapter, ref dsDet);
                    }
                    catch (Exception ee)
                    {
                        throw new Exception(ee.Message);
                    }
                }
                else
                    throw new Exception("No tiene definido un DataAdapter para actualizar la tabla " + dt.TableName);
            }
            return dsDet;
        }
        /// <summary>
        /// Saves the listed tables in order after the rule check. Each table gets the same row and
        /// adapter checks as in the single-table version.
        /// </summary>
        public DataSet updateConnDataSet(DataSet ds, String[] tablesName, String connName)
        {
            DataSet dsDet;
            DataSet ruleDS = FindRuleDataSetByDsType(ds.GetType());
            if (ruleDS != null)
            {
                ruleDS.Merge(ds, true);
                if (ruleDS.HasErrors)
                    throw new Exception("No se cumplieron las reglas de negocio en " + ds.DataSetName);
                else
                {
                    dsDet = new DataSet();
                    dsDet.Merge(ruleDS, true);
                }
            }
            else
            {
                dsDet = ds;
            }
            String moduleName = GetModuleNameFromDataSet(ds.GetType());
            this.LoadModules(moduleName, connName);
            ModuleDef md = (ModuleDef)loadModules[moduleName + connName];
            IDAL mod = (IDAL)md.module;
            foreach (String tableName in tablesName)
            {
                DataTable dt = ds.Tables[tableName];
                if (dt.Rows.Count > 0)
                {
                    IDataAdapter myAdapter = mod.FindAdapter(dt.TableName);
                    if (myAdapter != null)
                    {
                        try
                        {
                            mod.Update(myAdapter, ref dsDet);
                        }
                        catch (Exception ee)
                        {
                            throw new Exception(ee.Message);
                        }
                    }
                    else
                        throw new Exception(" No tiene definido un DataAdapter para actualizar la tabla " + dt.TableName);
                }
            }
            return dsDet;
        }

        #endregion

        #region ModuleDef Class
        /// <summary>
        /// Pairs a connected module with its connection name as stored in loadModules; callers cast
        /// module to IDAL.
        /// </summary>
        public class ModuleDef
        {
            public String connName;
            public Object module;
            public ModuleDef(String pconnName, Object pmodule)
            {
                connName = pconnName;
                module = pmodule;
            }
        }
        #endregion
        #endregion Metodos a exponer
    }
}
