/*
 * Keeps one SQLite database behind a single async repository. The Instance factory runs the
 * constructor, which assigns the shared connection, and then creates or updates one table per
 * stored model. Every method depends on that connection, so it must be assigned before any of them
 * is called. Each method calls the shared connection and returns the library's task without
 * awaiting it. Each model type gets a matching set of operations: list all rows, return an
 * unexecuted query, look up by Id or by the model's identifying fields, insert-or-replace, update,
 * bulk insert and delete.
 */
using PrintEtiket.Library;
using PrintEtiket.Model;
using PrintEtiket.Model.Pelnetix;
using PrintEtiket.Model.GartaRio;
using PrintEtiket.Model.HoshmandNovin;
using PrintEtiket.Model.RalleZo;
using PrintEtiket.Model.Pooyesh;
using PrintEtiket.Model.Lanlafen;
using PrintEtiket.Model.Brilavio;
using SQLite;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Threading.Tasks;

namespace PrintEtiket.Repository;

/// <summary>
/// Methods here are thin pass-throughs, so their behaviour comes from the sqlite-net call each one
/// uses. Choose Save, Update or bulk Save according to whether the primary key may already exist.
/// </summary>
public class MyDataRepository
{
    /// <summary>
    /// Shared by every instance. Each call of the public constructor replaces it with a new
    /// connection, and every method reads whichever connection was assigned last. It is null until
    /// the first construction, so a method called before then throws a NullReferenceException.
    /// </summary>
    static SQLiteAsyncConnection _database;
    /// <summary>
    /// The factory given to AsyncLazy must construct the object before any CreateTableAsync call,
    /// because only the constructor assigns _database.
    /// </summary>
    public static readonly AsyncLazy<MyDataRepository> Instance = new AsyncLazy<MyDataRepository>(async () =>
    {
        var instance = new MyDataRepository();
        // CreateTableAsync creates a table when it is missing and adds columns newly declared on
        // the model to an existing table. Each call is awaited before the next one starts.
        await _database.CreateTableAsync<KalaImage>();
        await _database.CreateTableAsync<KalaImagePooyesh>();
        await _database.CreateTableAsync<KalaImagePelnetix>();
        await _database.CreateTableAsync<KalaImageBrilavio>();
        await _database.CreateTableAsync<KalaImageLanlafenExcel>();
        await _database.CreateTableAsync<KalaImageRalleZo>();
        await _database.CreateTableAsync<KalaImageGartaRio>();
        await _database.CreateTableAsync<KalaImageHoshmandNovin>();
        // The PrintFormat, JensNakhTar and JensNakhPood tables also back the RepNumber maximum
        // queries below, which read a RepNumber column by name.
        await _database.CreateTableAsync<PrintFormat>();
        await _database.CreateTableAsync<JensNakhTar>();
        await _database.CreateTableAsync<JensNakhPood>();
        // Returned only after all eleven CreateTableAsync calls have completed.
        return instance;
    });

    public MyDataRepository()
    {
        // ReadWrite with Create lets the file at MyConstKeys.DatabasePath be created when it is
        // absent. storeDateTimeAsTicks stores DateTime values as tick counts, so changing this
        // flag changes how existing date columns are read.
        _database = new SQLiteAsyncConnection(MyConstKeys.DatabasePath, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create | SQLiteOpenFlags.SharedCache, storeDateTimeAsTicks: true);
    }

    /// <summary>
    /// Runs the SQL text unchanged, with no parameters, and returns the number of rows changed. The
    /// caller supplies the complete statement.
    /// </summary>
    public Task<int> ExecuteAsync(string query)
    {
        return _database.ExecuteAsync(query);
    }

    #region KalaImage

    /// <summary>
    /// Loads the whole KalaImage table into memory in one query. GetKalaImagesTableQuery allows
    /// filtering or paging before anything is read.
    /// </summary>
    public Task<List<KalaImage>> GetKalaImagesAsync()
    {
        return _database.Table<KalaImage>().ToListAsync();
    }

    /// <summary>
    /// Returns the query without running it. Callers can chain Where, OrderBy, Skip or Take, and
    /// SQL runs only when they call a terminal method such as ToListAsync or CountAsync.
    /// </summary>
    public AsyncTableQuery<KalaImage> GetKalaImagesTableQuery()
    {
        return _database.Table<KalaImage>();
    }

    /// <summary>
    /// Compares PrgId and all eleven Prop ids and returns the first matching row, or null. Id is
    /// not compared, so a new object with a fresh Id still finds the stored row with the same
    /// twelve values.
    /// </summary>
    public Task<KalaImage> KalaImageIsExistAsync(KalaImage kalaImage)
    {
        return _database.Table<KalaImage>()
        .Where(i => i.PrgId == kalaImage.PrgId
                    && i.Prop1Id == kalaImage.Prop1Id
                    && i.Prop2Id == kalaImage.Prop2Id
                    && i.Prop3Id == kalaImage.Prop3Id
                    && i.Prop4Id == kalaImage.Prop4Id
                    && i.Prop5Id == kalaImage.Prop5Id
                    && i.Prop6Id == kalaImage.Prop6Id
                    && i.Prop7Id == kalaImage.Prop7Id
                    && i.Prop8Id == kalaImage.Prop8Id
                    && i.Prop9Id == kalaImage.Prop9Id
                    && i.Prop10Id == kalaImage.Prop10Id
                    && i.Prop11Id == kalaImage.Prop11Id)
            .FirstOrDefaultAsync();
    }

    /// <summary>
    /// Returns null rather than throwing when no row has this Id.
    /// </summary>
    public Task<KalaImage> GetKalaImageAsync(Guid id)
    {
        return _database.Table<KalaImage>().Where(i => i.Id == id).FirstOrDefaultAsync();
    }

    /// <summary>
    /// Issues INSERT OR REPLACE. If a row with the same primary key exists, it is overwritten with
    /// every column of kalaImage; otherwise a new row is added.
    /// </summary>
    public Task<int> SaveKalaImageAsync(KalaImage kalaImage)
    {
        return _database.InsertOrReplaceAsync(kalaImage);
    }

    /// <summary>
    /// Writes only when a row with this primary key already exists. Otherwise nothing is stored and
    /// the result is 0, unlike SaveKalaImageAsync, which would insert.
    /// </summary>
    public Task<int> UpdateKalaImageAsync(KalaImage kalaImage)
    {
        return _database.UpdateAsync(kalaImage);
    }

    /// <summary>
    /// Issues plain INSERTs in one transaction. If any item's primary key already exists, the
    /// insert throws and the whole batch is rolled back, so no partial list remains.
    /// </summary>
    public Task<int> SaveKalaImagesAsync(List<KalaImage> kalaImages)
    {
        return _database.InsertAllAsync(kalaImages, true);
    }

    /// <summary>
    /// Deletes by the object's primary key alone and ignores its other fields. Returns 0 when no
    /// row has that key.
    /// </summary>
    public Task<int> DeleteKalaImageAsync(KalaImage kalaImage)
    {
        return _database.DeleteAsync(kalaImage);
    }

    /// <summary>
    /// Deletes the row whose primary key equals id without loading it first.
    /// </summary>
    public Task<int> DeleteKalaImageWithIdAsync(Guid id)
    {
        return _database.DeleteAsync<KalaImage>(id);
    }
    #endregion

    #region KalaImagePooyesh

    public Task<List<KalaImagePooyesh>> GetKalaImagePooyeshsAsync()
    {
        return _database.Table<KalaImagePooyesh>().ToListAsync();
    }

    /// <summary>
    /// Returns an unexecuted query, so filters added by the caller run in SQL rather than in
    /// memory.
    /// </summary>
    public AsyncTableQuery<KalaImagePooyesh> GetKalaImagePooyeshsTableQuery()
    {
        return _database.Table<KalaImagePooyesh>();
    }

    /// <summary>
    /// The three ids MogheyatId, KeyfiatId and VaziatId together identify a row. For example, a
    /// probe with 2, 5, 1 does not match a stored 2, 5, 3, and the result is null.
    /// </summary>
    public Task<KalaImagePooyesh> KalaImagePooyeshIsExistAsync(KalaImagePooyesh kalaImagePooyesh)
    {
        return _database.Table<KalaImagePooyesh>()
        .Where(i => i.MogheyatId == kalaImagePooyesh.MogheyatId
                    && i.KeyfiatId == kalaImagePooyesh.KeyfiatId
                    && i.VaziatId == kalaImagePooyesh.VaziatId)
            .FirstOrDefaultAsync();
    }

    public Task<KalaImagePooyesh> GetKalaImagePooyeshAsync(Guid id)
    {
        return _database.Table<KalaImagePooyesh>().Where(i => i.Id == id).FirstOrDefaultAsync();
    }

    /// <summary>
    /// An existing primary key is overwritten instead of raising an error.
    /// </summary>
    public Task<int> SaveKalaImagePooyeshAsync(KalaImagePooyesh kalaImagePooyesh)
    {
        return _database.InsertOrReplaceAsync(kalaImagePooyesh);
    }

    public Task<int> UpdateKalaImagePooyeshAsync(KalaImagePooyesh kalaImagePooyesh)
    {
        return _database.UpdateAsync(kalaImagePooyesh);
    }

    /// <summary>
    /// Throws and stores nothing if any item collides with an existing primary key.
    /// SaveKalaImagePooyeshAsync is the single-row insert-or-replace.
    /// </summary>
    public Task<int> SaveKalaImagePooyeshsAsync(List<KalaImagePooyesh> kalaImagePooyeshs)
    {
        return _database.InsertAllAsync(kalaImagePooyeshs, true);
    }

    public Task<int> DeleteKalaImagePooyeshAsync(KalaImagePooyesh kalaImagePooyesh)
    {
        return _database.DeleteAsync(kalaImagePooyesh);
    }

    public Task<int> DeleteKalaImagePooyeshWithIdAsync(Guid id)
    {
        // Returns the number of rows deleted: 0 when id is absent, 1 when it exists.
        return _database.DeleteAsync<KalaImagePooyesh>(id);
    }
    #endregion

    #region KalaImageGartaRio

    public Task<List<KalaImageGartaRio>> GetKalaImagesGartaRiosAsync()
    {
        return _database.Table<KalaImageGartaRio>().ToListAsync();
    }

    public AsyncTableQuery<KalaImageGartaRio> GetKalaImageGartaRiosTableQuery()
    {
        return _database.Table<KalaImageGartaRio>();
    }

    /// <summary>
    /// A row exists when both MapID and ColorID match. If several rows share that pair, only the
    /// first one SQLite returns comes back.
    /// </summary>
    public Task<KalaImageGartaRio> KalaImageGartaRioIsExistAsync(KalaImageGartaRio kalaImageGartaRio)
    {
        return _database.Table<KalaImageGartaRio>()
          .Where(i => i.MapID == kalaImageGartaRio.MapID
                      && i.ColorID == kalaImageGartaRio.ColorID)
              .FirstOrDefaultAsync();
    }

    public Task<KalaImageGartaRio> GetKalaImageGartaRioAsync(Guid id)
    {
        // Returns null when no row has this Id.
        return _database.Table<KalaImageGartaRio>().Where(i => i.Id == id).FirstOrDefaultAsync();
    }

    public Task<int> SaveKalaImageGartaRioAsync(KalaImageGartaRio kalaImageGartaRio)
    {
        // Inserts, or overwrites the row with the same primary key.
        return _database.InsertOrReplaceAsync(kalaImageGartaRio);
    }

    public Task<int> UpdateKalaImageGartaRioAsync(KalaImageGartaRio kalaImageGartaRio)
    {
        return _database.UpdateAsync(kalaImageGartaRio);
    }

    public Task<int> SaveKalaImageGartaRiosAsync(List<KalaImageGartaRio> kalaImageGartaRios)
    {
        // A duplicate primary key anywhere in the list rolls the whole batch back.
        return _database.InsertAllAsync(kalaImageGartaRios, true);
    }

    public Task<int> DeleteKalaImageGartaRioAsync(KalaImageGartaRio kalaImageGartaRio)
    {
        return _database.DeleteAsync(kalaImageGartaRio);
    }

    public Task<int> DeleteKalaImageGartaRioWithIdAsync(Guid id)
    {
        return _database.DeleteAsync<KalaImageGartaRio>(id);
    }
    #endregion

    #region KalaImagePelnetix

    /// <summary>
    /// Returns every KalaImagePelnetix row.
    /// </summary>
    public Task<List<KalaImagePelnetix>> GetKalaImageFasihsAsync()
    {
        // Reads every row into memory with no filter.
        return _database.Table<KalaImagePelnetix>().ToListAsync();
    }

    public AsyncTableQuery<KalaImagePelnetix> GetKalaImageFasihsTableQuery()
    {
        return _database.Table<KalaImagePelnetix>();
    }

    public Task<KalaImagePelnetix> KalaImagePelnetixIsExistAsync(KalaImagePelnetix kalaImagePelnetix)
    {
        // Matches on 23 columns: CodeKolId, Prop1Id to Prop11Id and PropF1Id to PropF11Id, all
        // combined into one SQL WHERE clause. A difference in any one of them, even only
        // PropF11Id, makes the result null.
        return _database.Table<KalaImagePelnetix>().Where(i =>
                    i.CodeKolId == kalaImagePelnetix.CodeKolId &&
                    i.Prop1Id == kalaImagePelnetix.Prop1Id &&
                    i.Prop2Id == kalaImagePelnetix.Prop2Id &&
                    i.Prop3Id == kalaImagePelnetix.Prop3Id &&
                    i.Prop4Id == kalaImagePelnetix.Prop4Id &&
                    i.Prop5Id == kalaImagePelnetix.Prop5Id &&
                    i.Prop6Id == kalaImagePelnetix.Prop6Id &&
                    i.Prop7Id == kalaImagePelnetix.Prop7Id &&
                    i.Prop8Id == kalaImagePelnetix.Prop8Id &&
                    i.Prop9Id == kalaImagePelnetix.Prop9Id &&
                    i.Prop10Id == kalaImagePelnetix.Prop10Id &&
                    i.Prop11Id == kalaImagePelnetix.Prop11Id &&
                    i.PropF1Id == kalaImagePelnetix.PropF1Id &&
                    i.PropF2Id == kalaImagePelnetix.PropF2Id &&
                    i.PropF3Id == kalaImagePelnetix.PropF3Id &&
                    i.PropF4Id == kalaImagePelnetix.PropF4Id &&
                    i.PropF5Id == kalaImagePelnetix.PropF5Id &&
                    i.PropF6Id == kalaImagePelnetix.PropF6Id &&
                    i.PropF7Id == kalaImagePelnetix.PropF7Id &&
                    i.PropF8Id == kalaImagePelnetix.PropF8Id &&
                    i.PropF9Id == kalaImagePelnetix.PropF9Id &&
                    i.PropF10Id == kalaImagePelnetix.PropF10Id &&
                    i.PropF11Id == kalaImagePelnetix.PropF11Id
               )
               .FirstOrDefaultAsync();
    }

    public Task<KalaImagePelnetix> GetKalaImagePelnetixAsync(Guid id)
    {
        return _database.Table<KalaImagePelnetix>().Where(i => i.Id == id).FirstOrDefaultAsync();
    }

    public Task<int> SaveKalaImagePelnetixAsync(KalaImagePelnetix kalaImagePelnetix)
    {
        // Full-row insert-or-replace keyed on the primary key.
        return _database.InsertOrReplaceAsync(kalaImagePelnetix);
    }

    public Task<int> UpdateKalaImagePelnetixAsync(KalaImagePelnetix kalaImagePelnetix)
    {
        // Returns 0 without inserting when the primary key is not stored yet.
        return _database.UpdateAsync(kalaImagePelnetix);
    }

    /// <summary>
    /// Inserts into the KalaImagePelnetix table in one transaction, with no replace on existing
    /// keys.
    /// </summary>
    public Task<int> SaveKalaImageFasihsAsync(List<KalaImagePelnetix> kalaImageFasihs)
    {
        return _database.InsertAllAsync(kalaImageFasihs, true);
    }

    public Task<int> DeleteKalaImagePelnetixAsync(KalaImagePelnetix kalaImagePelnetix)
    {
        return _database.DeleteAsync(kalaImagePelnetix);
    }

    public Task<int> DeleteKalaImagePelnetixWithIdAsync(Guid id)
    {
        return _database.DeleteAsync<KalaImagePelnetix>(id);
    }
    #endregion

    #region KalaImageBrilavio

    public Task<List<KalaImageBrilavio>> GetKalaImagesBrilavioAsync()
    {
        return _database.Table<KalaImageBrilavio>().ToListAsync();
    }

    public AsyncTableQuery<KalaImageBrilavio> GetKalaImagesBrilavioTableQuery()
    {
        return _database.Table<KalaImageBrilavio>();
    }

    public Task<KalaImageBrilavio> KalaImageBrilavioIsExistAsync(KalaImageBrilavio kalaImage)
    {
        // The ten Mosh codes together identify a row, and Id is not compared. Two rows that differ
        // only in Mosh10Code count as different.
        return _database.Table<KalaImageBrilavio>().Where(i =>
               i.Mosh1Code == kalaImage.Mosh1Code &&
               i.Mosh2Code == kalaImage.Mosh2Code &&
               i.Mosh3Code== kalaImage.Mosh3Code &&
               i.Mosh4Code == kalaImage.Mosh4Code &&
               i.Mosh5Code  == kalaImage.Mosh5Code &&
               i.Mosh6Code == kalaImage.Mosh6Code &&
               i.Mosh7Code == kalaImage.Mosh7Code &&
               i.Mosh8Code == kalaImage.Mosh8Code &&
               i.Mosh9Code == kalaImage.Mosh9Code &&
               i.Mosh10Code == kalaImage.Mosh10Code 
               ).FirstOrDefaultAsync();
    }

    public Task<KalaImageBrilavio> GetKalaImageBrilavioAsync(Guid id)
    {
        return _database.Table<KalaImageBrilavio>().Where(i => i.Id == id).FirstOrDefaultAsync();
    }

    public Task<int> SaveKalaImageBrilavioAsync(KalaImageBrilavio kalaImageBrilavio)
    {
        // Overwrites a row with the same primary key, or inserts a new one.
        return _database.InsertOrReplaceAsync(kalaImageBrilavio);
    }

    public Task<int> UpdateKalaImageBrilavioAsync(KalaImageBrilavio kalaImageBrilavio)
    {
        return _database.UpdateAsync(kalaImageBrilavio);
    }

    public Task<int> SaveKalaImagesBrilavioAsync(List<KalaImageBrilavio> kalaImagesBrilavio)
    {
        // Rolls the whole list back if any primary key is already stored.
        return _database.InsertAllAsync(kalaImagesBrilavio, true);
    }

    public Task<int> DeleteKalaImageBrilavioAsync(KalaImageBrilavio kalaImageBrilavio)
    {
        return _database.DeleteAsync(kalaImageBrilavio);
    }

    public Task<int> DeleteKalaImageBrilavioWithIdAsync(Guid id)
    {
        return _database.DeleteAsync<KalaImageBrilavio>(id);
    }
    #endregion

    #region  KalaImageLanlafenExcel

    public Task<List<KalaImageLanlafenExcel>> GetKalaImagesLanlafenAsync()
    {
        return _database.Table<KalaImageLanlafenExcel>().ToListAsync();
    }

    public AsyncTableQuery<KalaImageLanlafenExcel> GetKalaImagesLanlafenTableQuery()
    {
        return _database.Table<KalaImageLanlafenExcel>();
    }

    public Task<KalaImageLanlafenExcel> KalaImageLanlafenIsExistAsync(KalaImageLanlafenExcel kalaImage)
    {
        // Compares DesignName and ColorName with SQL equality. SQLite text comparison is
        // case-sensitive unless the column has a NOCASE collation, so "Red" and "red" would not
        // match.
        return _database.Table<KalaImageLanlafenExcel>().Where(i =>
               i.DesignName == kalaImage.DesignName &&
               i.ColorName == kalaImage.ColorName
              ).FirstOrDefaultAsync();
    }

    public Task<KalaImageLanlafenExcel> GetKalaImageLanlafenAsync(Guid id)
    {
        return _database.Table<KalaImageLanlafenExcel>().Where(i => i.Id == id).FirstOrDefaultAsync();
    }

    public Task<int> SaveKalaImageLanlafenAsync(KalaImageLanlafenExcel kalaImage)
    {
        // Inserts, or replaces the row that has the same primary key.
        return _database.InsertOrReplaceAsync(kalaImage);
    }

    public Task<int> UpdateKalaImageLanlafenAsync(KalaImageLanlafenExcel kalaImage)
    {
        return _database.UpdateAsync(kalaImage);
    }

    public Task<int> SaveKalaImagesLanlafenAsync(List<KalaImageLanlafenExcel> kalaImages)
    {
        // One transaction: either every row is inserted or none is.
        return _database.InsertAllAsync(kalaImages, true);
    }

    public Task<int> DeleteKalaImageLanlafenAsync(KalaImageLanlafenExcel kalaImage)
    {
        return _database.DeleteAsync(kalaImage);
    }

    public Task<int> DeleteKalaImageLanlafenWithIdAsync(Guid id)
    {
        return _database.DeleteAsync<KalaImageLanlafenExcel>(id);
    }
    #endregion

    #region KalaImageHoshmandNovin

    public Task<List<KalaImageHoshmandNovin>> GetKalaImagesHoshmandNovinAsync()
    {
        return _database.Table<KalaImageHoshmandNovin>().ToListAsync();
    }

    public AsyncTableQuery<KalaImageHoshmandNovin> GetKalaImagesHoshmandNovinTableQuery()
    {
        return _database.Table<KalaImageHoshmandNovin>();
    }

    public Task<KalaImageHoshmandNovin> KalaImageHoshmandNovinIsExistAsync(KalaImageHoshmandNovin kalaImage)
    {
        // Only KalaCode decides existence here. Any stored row with the same KalaCode is returned,
        // whatever its other fields hold.
        return _database.Table<KalaImageHoshmandNovin>().Where(i =>
              i.KalaCode == kalaImage.KalaCode
             ).FirstOrDefaultAsync();
    }

    public Task<KalaImageHoshmandNovin> GetKalaImageHoshmandNovinAsync(Guid id)
    {
        return _database.Table<KalaImageHoshmandNovin>().Where(i => i.Id == id).FirstOrDefaultAsync();
    }

    public Task<int> SaveKalaImageHoshmandNovinAsync(KalaImageHoshmandNovin kalaImage)
    {
        // Insert-or-replace keyed on the primary key, not on KalaCode. A second object with the
        // same KalaCode and a new Id therefore adds a second row.
        return _database.InsertOrReplaceAsync(kalaImage);
    }

    public Task<int> UpdateKalaImageHoshmandNovinAsync(KalaImageHoshmandNovin kalaImage)
    {
        return _database.UpdateAsync(kalaImage);
    }

    public Task<int> SaveKalaImagesHoshmandNovinAsync(List<KalaImageHoshmandNovin> kalaImages)
    {
        // A duplicate primary key anywhere in the list throws and rolls the whole insert back.
        return _database.InsertAllAsync(kalaImages, true);
    }

    public Task<int> DeleteKalaImageHoshmandNovinAsync(KalaImageHoshmandNovin kalaImage)
    {
        return _database.DeleteAsync(kalaImage);
    }

    public Task<int> DeleteKalaImageHoshmandNovinWithIdAsync(Guid id)
    {
        return _database.DeleteAsync<KalaImageHoshmandNovin>(id);
    }
    #endregion

    #region KalaImageRalleZo

    public Task<List<KalaImageRalleZo>> GetKalaImagesRalleZoAsync()
    {
        return _database.Table<KalaImageRalleZo>().ToListAsync();
    }

    public AsyncTableQuery<KalaImageRalleZo> GetKalaImagesRalleZoTableQuery()
    {
        return _database.Table<KalaImageRalleZo>();
    }

    public Task<KalaImageRalleZo> KalaImageRalleZoIsExistAsync(KalaImageRalleZo kalaImage)
    {
        // DesignId and ColorId together identify a row. The first match or null is returned.
        return _database.Table<KalaImageRalleZo>().Where(i =>
            i.DesignId == kalaImage.DesignId &&
            i.ColorId == kalaImage.ColorId
            ).FirstOrDefaultAsync();
    }

    public Task<KalaImageRalleZo> GetKalaImageRalleZoAsync(Guid id)
    {
        return _database.Table<KalaImageRalleZo>().Where(i => i.Id == id).FirstOrDefaultAsync();
    }

    public Task<int> SaveKalaImageRalleZoAsync(KalaImageRalleZo kalaImage)
    {
        // Overwrites the row with the same primary key, or adds one.
        return _database.InsertOrReplaceAsync(kalaImage);
    }

    public Task<int> UpdateKalaImageRalleZoAsync(KalaImageRalleZo kalaImage)
    {
        return _database.UpdateAsync(kalaImage);
    }

    public Task<int> SaveKalaImagesRalleZoAsync(List<KalaImageRalleZo> kalaImages)
    {
        // The batch is stored whole or not at all.
        return _database.InsertAllAsync(kalaImages, true);
    }

    public Task<int> DeleteKalaImageRalleZoAsync(KalaImageRalleZo kalaImage)
    {
        return _database.DeleteAsync(kalaImage);
    }

    public Task<int> DeleteKalaImageRalleZoWithIdAsync(Guid id)
    {
        return _database.DeleteAsync<KalaImageRalleZo>(id);
    }

    #endregion

    #region PrintFormat

    public Task<List<PrintFormatBase>> GetPrintFormatBasesAsync()
    {
        // Reads only the Id and Title columns and maps them by column name onto PrintFormatBase,
        // so no other PrintFormat column is loaded.
        return _database.QueryAsync<PrintFormatBase>("Select Id,Title From PrintFormat");
    }

    public Task<List<PrintFormat>> GetPrintFormatsAsync()
    {
        return _database.Table<PrintFormat>().ToListAsync();
    }

    public AsyncTableQuery<PrintFormat> GetPrintFormatsTableQuery()
    {
        return _database.Table<PrintFormat>();
    }

    public Task<PrintFormat> GetPrintFormatAsync(Guid id)
    {
        // Returns null when no format has this Id.
        return _database.Table<PrintFormat>().Where(i => i.Id == id).FirstOrDefaultAsync();
    }

    public Task<int> SavePrintFormatAsync(PrintFormat printFormat)
    {
        return _database.InsertOrReplaceAsync(printFormat);
    }

    public Task<int> GetPrintFormatMaxNumberAsync()
    {
        // Returns the largest RepNumber, or 0 when the table is empty, because ifnull replaces the
        // NULL that Max gives over no rows. For example, stored numbers 3 and 7 give 7.
        return _database.ExecuteScalarAsync<int>("Select ifnull(Max(RepNumber),0) as MaxCode From PrintFormat");
    }

    public Task<int> UpdatePrintFormatAsync(PrintFormat printFormat)
    {
        // Returns 0 and writes nothing when the format's primary key is not stored.
        return _database.UpdateAsync(printFormat);
    }

    public Task<int> SavePrintFormatsAsync(List<PrintFormat> printFormats)
    {
        // Any duplicate primary key throws and leaves the table unchanged.
        return _database.InsertAllAsync(printFormats, true);
    }

    public Task<int> DeletePrintFormatAsync(PrintFormat printFormat)
    {
        return _database.DeleteAsync(printFormat);
    }

    public Task<int> DeletePrintFormatWithIdAsync(Guid id)
    {
        return _database.DeleteAsync<PrintFormat>(id);
    }

    #endregion

    #region JensNakhTar

    public Task<List<JensNakhTar>> GetJensNakhTarsAsync()
    {
        // Reads the whole JensNakhTar table with no filter.
        return _database.Table<JensNakhTar>().ToListAsync();
    }

    public AsyncTableQuery<JensNakhTar> GetJensNakhTarsTableQuery()
    {
        return _database.Table<JensNakhTar>();
    }

    public Task<JensNakhTar> GetJensNakhTarAsync(Guid id)
    {
        return _database.Table<JensNakhTar>().Where(i => i.Id == id).FirstOrDefaultAsync();
    }

    public Task<int> SaveJensNakhTarAsync(JensNakhTar jensNakhTar)
    {
        // Inserts, or replaces the row that has the same primary key.
        return _database.InsertOrReplaceAsync(jensNakhTar);
    }

    public Task<int> GetJensNakhTarMaxNumberAsync()
    {
        // Same maximum query against JensNakhTar. ExecuteScalarAsync reads the first column of the
        // first row, so the MaxCode alias has no effect on the result.
        return _database.ExecuteScalarAsync<int>("Select ifnull(Max(RepNumber),0) as MaxCode From JensNakhTar");
    }

    public Task<int> UpdateJensNakhTarAsync(JensNakhTar jensNakhTar)
    {
        return _database.UpdateAsync(jensNakhTar);
    }

    public Task<int> SaveJensNakhTarsAsync(List<JensNakhTar> jensNakhTars)
    {
        // Plain inserts in one transaction, rolled back whole on any key conflict.
        return _database.InsertAllAsync(jensNakhTars, true);
    }

    public Task<int> DeleteJensNakhTarAsync(JensNakhTar jensNakhTar)
    {
        return _database.DeleteAsync(jensNakhTar);
    }

    public Task<int> DeleteJensNakhTarWithIdAsync(Guid id)
    {
        // Returns 1 when a row was removed and 0 when id is absent.
        return _database.DeleteAsync<JensNakhTar>(id);
    }

    #endregion

    #region JensNakhPood

    public Task<List<JensNakhPood>> GetJensNakhPoodsAsync()
    {
        // Reads the whole JensNakhPood table into memory.
        return _database.Table<JensNakhPood>().ToListAsync();
    }

    public AsyncTableQuery<JensNakhPood> GetJensNakhPoodsTableQuery()
    {
        // Returns the query unexecuted, so caller-added filters run in SQL.
        return _database.Table<JensNakhPood>();
    }

    public Task<JensNakhPood> GetJensNakhPoodAsync(Guid id)
    {
        // Returns null when no row has this Id.
        return _database.Table<JensNakhPood>().Where(i => i.Id == id).FirstOrDefaultAsync();
    }

    public Task<int> SaveJensNakhPoodAsync(JensNakhPood jensNakhPood)
    {
        // Replaces an existing row with the same primary key instead of failing.
        return _database.InsertOrReplaceAsync(jensNakhPood);
    }

    public Task<int> GetJensNakhPoodMaxNumberAsync()
    {
        // Highest RepNumber in JensNakhPood, with 0 for an empty table because of ifnull.
        return _database.ExecuteScalarAsync<int>("Select ifnull(Max(RepNumber),0) as MaxCode From JensNakhPood");
    }

    public Task<int> UpdateJensNakhPoodAsync(JensNakhPood jensNakhPood)
    {
        // Only an already stored primary key is updated; otherwise the result is 0.
        return _database.UpdateAsync(jensNakhPood);
    }

    public Task<int> SaveJensNakhPoodsAsync(List<JensNakhPood> jensNakhPoods)
    {
        // The whole list is inserted in one transaction or not at all.
        return _database.InsertAllAsync(jensNakhPoods, true);
    }

    public Task<int> DeleteJensNakhPoodAsync(JensNakhPood jensNakhPood)
    {
        return _database.DeleteAsync(jensNakhPood);
    }

    public Task<int> DeleteJensNakhPoodWithIdAsync(Guid id)
    {
        // Deletes by primary key without loading the row. Returns 0 when nothing matched.
        return _database.DeleteAsync<JensNakhPood>(id);
    }

    #endregion

}
