// Stand-in for the data-access library that src/ was written against: one entity loaded by a
// WHERE, and its relation rows and view rows, linked by the column that holds the one's ID.
using System.Data.Common;
using System.Linq;
using NBear.Common;

namespace NBear.Data.Facade
{
    /// <summary>
    /// OneToMany
    /// </summary>
    public class OneToMany<TOne, TOneSelect, TRelation, TManyView>
        where TOne : IEntity
        where TOneSelect : IEntity
        where TRelation : IEntity
        where TManyView : IEntity
    {
        private readonly string linkColumn;

        public OneToMany(string linkColumn)
        {
            this.linkColumn = linkColumn;
        }

        public TOne EntityCreateTypeOne { get; private set; }

        public TOneSelect EntitySelectTypeOne { get; private set; }

        private object OneID
        {
            get { return typeof(TOne).GetProperty("ID").GetValue(EntityCreateTypeOne, null); }
        }

        public void LoadOne(string where, params object[] values)
        {
            EntityCreateTypeOne = DefaultGateway.Select<TOne>(where, null, values).FirstOrDefault();
            EntitySelectTypeOne = DefaultGateway.Select<TOneSelect>(where, null, values).FirstOrDefault();
        }

        public TManyView[] SelectMany(string where, string orderBy, params object[] values)
        {
            return DefaultGateway.Select<TManyView>(LinkedWhere(where), orderBy, new[] { OneID }.Concat(values).ToArray());
        }

        public TRelation CreateNewRelationEntity()
        {
            return DefaultGateway.Create<TRelation>();
        }

        public void InsertMany(TRelation relation)
        {
            typeof(TRelation).GetProperty(linkColumn).SetValue(relation, OneID, null);
            DefaultGateway.Insert(relation, null);
        }

        public void DeleteMany(string where, DbTransaction transaction)
        {
            DefaultGateway.Delete<TRelation>(LinkedWhere(where), new[] { OneID }, transaction);
        }

        public void DeleteOne(bool deleteMany, DbTransaction transaction)
        {
            if (deleteMany)
            {
                DeleteMany(null, transaction);
            }
            DefaultGateway.Delete<TOne>("[ID] = @ID", new[] { OneID }, transaction);
        }

        // The one's rows, narrowed by where when it is given.
        private string LinkedWhere(string where)
        {
            string linked = "[" + linkColumn + "] = @" + linkColumn;
            return where == null ? linked : linked + " AND (" + where + ")";
        }
    }
}
