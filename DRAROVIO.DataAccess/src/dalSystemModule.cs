/*
 * Ties the sys_ModuleFileList table to its ORM model so its rows can be turned into SQL commands;
 * the constructor sets the key, table name and model type.
 */
namespace DRAROVIO.DataAccess
{

using DRAROVIO.Models;
using DRAROVIO.Core;
using System.Data;
using DRAROVIO.Core.CodeGenerator;
using System;

[DefaultORM_UpdateMode(typeof(sys_ModuleFileList), true)]
public class dalSystemModule : dalBaseDataDict
{
    public dalSystemModule(Loginer loginer) : base(loginer)
    {
        _KeyName = sys_ModuleFileList.__KeyName;
        TableName = sys_ModuleFileList.__TableName;
        _ModelType = typeof(sys_ModuleFileList);
    }

    protected override IGenerateSqlCommand CreateSqlGenerator(DataTable table)
    {
        Type modelType = null;

        // Only a DataTable named sys_ModuleFileList is accepted; any other name throws.
        if (table.TableName == sys_ModuleFileList.__TableName)
        {
            modelType = typeof(sys_ModuleFileList);
        }
        if (modelType == null) { throw new Exception(table.TableName + "表没有ORM模型！"); }

        return new GenerateSqlCmdByTableFields(modelType, table, this.GeneratorFactory);
    }
}
}
