using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using CYRETIX.Sequoia.BusinessObjectModel;
using FensaFen.Persistence;
using FensaFen.Persistence.Rdb;

namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.Services
{
    /// <summary>
    /// The Persistence Controller is an abstraction on top of the <see cref="FensaFen.Persistence.PersistenceManager"/>
    /// class allowing developers to apply 'Collaborative Behaviours' to the object's actions.
    /// </summary>
    public interface IPersistenceController : IDisposable
    {
        #region Fetching
        /// <summary>
        /// Fetches the entities.
        /// </summary>
        /// <typeparam name="TEntity">The type of the entity.</typeparam>
        /// <returns></returns>
        IList<TEntity> FetchEntities<TEntity>() where TEntity : Entity;

        /// <summary>
        /// Fetches the entities.
        /// </summary>
        /// <typeparam name="TEntity">The type of the entity.</typeparam>
        /// <param name="entityQuery">The entity query.</param>
        /// <returns></returns>
        IList<TEntity> FetchEntities<TEntity>(IEntityQuery entityQuery) where TEntity : Entity;

        /// <summary>
        /// Fetches the entities.
        /// </summary>
        /// <typeparam name="TEntity">The type of the entity.</typeparam>
        /// <param name="primaryKeyList">The primary key list.</param>
        /// <returns></returns>
        IList<TEntity> FetchEntities<TEntity>(PrimaryKeyList primaryKeyList) where TEntity : Entity;

        /// <summary>
        /// Fetches the entities.
        /// </summary>
        /// <typeparam name="TEntity">The type of the entity.</typeparam>
        /// <param name="queryStrategy">The query strategy.</param>
        /// <returns></returns>
        IList<TEntity> FetchEntities<TEntity>(QueryStrategy queryStrategy) where TEntity : Entity;

        /// <summary>
        /// Fetches the entities.
        /// </summary>
        /// <typeparam name="TEntity">The type of the entity.</typeparam>
        /// <param name="rowState">State of the row.</param>
        /// <returns></returns>
        IList<TEntity> FetchEntities<TEntity>(DataRowState rowState) where TEntity : Entity;

        /// <summary>
        /// Fetches the entities.
        /// </summary>
        /// <typeparam name="TEntity">The type of the entity.</typeparam>
        /// <param name="entityQuery">The entity query.</param>
        /// <param name="queryStrategy">The query strategy.</param>
        /// <returns></returns>
        IList<TEntity> FetchEntities<TEntity>(IEntityQuery entityQuery, QueryStrategy queryStrategy) where TEntity : Entity;

        /// <summary>
        /// Fetches the entities.
        /// </summary>
        /// <typeparam name="TEntity">The type of the entity.</typeparam>
        /// <param name="primaryKeyList">The primary key list.</param>
        /// <param name="queryStrategy">The query strategy.</param>
        /// <returns></returns>
        IList<TEntity> FetchEntities<TEntity>(PrimaryKeyList primaryKeyList, QueryStrategy queryStrategy) where TEntity : Entity;

        /// <summary>
        /// Fetches the entities async.
        /// </summary>
        /// <typeparam name="TEntity">The type of the entity.</typeparam>
        /// <param name="query">The query.</param>
        /// <param name="syncId">The sync id.</param>
        /// <param name="successCallback">The success callback.</param>
        /// <param name="failCallback">The fail callback.</param>
        void FetchEntitiesAsync<TEntity>(IEntityQuery query, Guid syncId, FetchDataAsyncSuccessfulDelegate successCallback, FetchDataAsyncFailedDelegate failCallback)
            where TEntity : FensaFen.Persistence.Entity;

        /// <summary>
        /// Fetches the entities async.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <param name="syncId">The sync id.</param>
        /// <param name="successCallback">The success callback.</param>
        /// <param name="failCallback">The fail callback.</param>
        void FetchEntitiesAsync(IEntityQuery query, Guid syncId, FetchDataAsyncSuccessfulDelegate successCallback, FetchDataAsyncFailedDelegate failCallback);

        /// <summary>
        /// Fetches the entities async.
        /// </summary>
        /// <typeparam name="TEntity">The type of the entity.</typeparam>
        /// <param name="query">The query.</param>
        /// <param name="syncId">The sync id.</param>
        /// <param name="successCallback">The success callback.</param>
        /// <param name="failCallback">The fail callback.</param>
        /// <param name="queryStrategy">The query strategy.</param>
        void FetchEntitiesAsync<TEntity>(IEntityQuery query, Guid syncId, FetchDataAsyncSuccessfulDelegate successCallback, FetchDataAsyncFailedDelegate failCallback, QueryStrategy queryStrategy)
            where TEntity : FensaFen.Persistence.Entity;

        /// <summary>
        /// Fetches the entities async.
        /// </summary>
        /// <param name="query">The query.</param>
        /// <param name="syncId">The sync id.</param>
        /// <param name="successCallback">The success callback.</param>
        /// <param name="failCallback">The fail callback.</param>
        /// <param name="queryStrategy">The query strategy.</param>
        void FetchEntitiesAsync(IEntityQuery query, Guid syncId, FetchDataAsyncSuccessfulDelegate successCallback, FetchDataAsyncFailedDelegate failCallback, QueryStrategy queryStrategy);

        #endregion //Fetching

        /// <summary>
        /// Gets a value indicating whether this instance has changes.
        /// </summary>
        /// <value>
        /// 	<c>true</c> if this instance has changes; otherwise, <c>false</c>.
        /// </value>
        bool HasChanges { get; }

        /// <summary>
        /// Gets the behaviours.
        /// </summary>
        /// <value>The behaviours.</value>
        IPersistenceBehaviourCollection Behaviours { get; }

        /// <summary>
        /// Gets the logged in user.
        /// </summary>
        /// <value>The logged in user.</value>
        User LoggedInUser { get; }

        /// <summary>
        /// Saves the changes.
        /// </summary>
        /// <param name="entitiesToSave">The entities to save.</param>
        /// <returns>
        /// Returns <c>true</c> if the save was successful; otherwise, <c>false</c>.
        /// </returns>
        bool SaveChanges(IList<Entity> entitiesToSave);

        /// <summary>
        /// Saves the changes.
        /// </summary>
        /// <returns>
        /// Returns <c>true</c> if the save was successful; otherwise, <c>false</c>.
        /// </returns>
        bool SaveChanges();

        /// <summary>
        /// Imports the entities.
        /// </summary>
        /// <param name="entities">The entities.</param>
        void ImportEntities(IEnumerable<Entity> entities);

        /// <summary>
        /// Disables the transactions.
        /// </summary>
        void DisableTransactions();

        /// <summary>
        /// Creates a new instance of an <see cref="FensaFen.Persistence.Entity"/>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// If an entity is using the default no-argument constructor this method will be faster when
        /// creating an entity. In contrast to the reflection based solution.
        /// </para>
        /// </remarks>
        /// <typeparam name="TEntity">The entity to create.</typeparam>
        /// <param name="exp">Expression referencing the constructor to use.</param>
        /// <returns>A new instance of the entity.</returns>
        TEntity CreateEntity<TEntity>(System.Linq.Expressions.Expression<Func<PersistenceManager, TEntity>> exp) where TEntity : Entity;

        /// <summary>
        /// Creates a new instance of an <see cref="FensaFen.Persistence.Entity"/>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// If an entity is using the default no-argument constructor this method will be faster when
        /// creating an entity. In contrast to the reflection based solution.
        /// </para>
        /// </remarks>
        /// <typeparam name="TEntity">The entity to create.</typeparam>
        /// <param name="exp">Expression referencing the constructor to use.</param>
        /// <param name="arg">Refer to <see cref="CreateEntity{TEntity}(System.Linq.Expressions.Expression{Func{PersistenceManager, TEntity}})"/>.</param>
        /// <returns>A new instance of the entity.</returns>
        TEntity CreateEntity<TEntity, TArg>(System.Linq.Expressions.Expression<Func<PersistenceManager, TArg, TEntity>> exp, TArg arg) where TEntity : Entity;

        /// <summary>
        /// Creates a new instance of an <see cref="FensaFen.Persistence.Entity"/>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// If an entity is using the default no-argument constructor this method will be faster when
        /// creating an entity. In contrast to the reflection based solution.
        /// </para>
        /// </remarks>
        /// <typeparam name="TEntity">The entity to create.</typeparam>
        /// <param name="exp">Expression referencing the constructor to use.</param>
        /// <param name="arg1">Refer to <see cref="CreateEntity{TEntity}(System.Linq.Expressions.Expression{Func{PersistenceManager, TEntity}})"/>.</param>
        /// <param name="arg2">Refer to <see cref="CreateEntity{TEntity}(System.Linq.Expressions.Expression{Func{PersistenceManager, TEntity}}) "/>.</param>
        /// <returns>
        /// A new isntance of an entity.
        /// </returns>
        TEntity CreateEntity<TEntity, TArg1, TArg2>(System.Linq.Expressions.Expression<Func<PersistenceManager, TArg1, TArg2, TEntity>> exp, TArg1 arg1, TArg2 arg2) where TEntity : Entity;

        /// <summary>
        /// Creates a new instance of an <see cref="FensaFen.Persistence.Entity"/>.
        /// </summary>
        /// <remarks>
        /// <para>
        /// If an entity is using the default no-argument constructor this method will be faster when
        /// creating an entity. In contrast to the reflection based solution.
        /// </para>
        /// </remarks>
        /// <typeparam name="TEntity">The entity to create.</typeparam>
        /// <param name="exp">Expression referencing the constructor to use.</param>
        /// <param name="arg1">Refer to <see cref="CreateEntity{TEntity}(System.Linq.Expressions.Expression{Func{PersistenceManager, TEntity}})"/>.</param>
        /// <param name="arg2">Refer to <see cref="CreateEntity{TEntity}(System.Linq.Expressions.Expression{Func{PersistenceManager, TEntity}})"/>.</param>
        /// <param name="arg3">Refer to <see cref="CreateEntity{TEntity}(System.Linq.Expressions.Expression{Func{PersistenceManager, TEntity}})"/>.</param>
        /// <returns>A new instance of the specified entity.</returns>
        TEntity CreateEntity<TEntity, TArg1, TArg2, TArg3>(System.Linq.Expressions.Expression<Func<PersistenceManager, TArg1, TArg2, TArg3, TEntity>> exp, TArg1 arg1, TArg2 arg2, TArg3 arg3) where TEntity : Entity;

        /// <summary>
        /// Gets a null entity.
        /// </summary>
        /// <typeparam name="TEntity">The type of the entity.</typeparam>
        /// <returns></returns>
        TEntity GetNullEntity<TEntity>() where TEntity : Entity;

        /// <summary>
        /// Sets the default save order.
        /// </summary>
        /// <param name="typeSaveOrder">The type save order.</param>
        void SetDefaultSaveOrder(params Type[] typeSaveOrder);

        /// <summary>
        /// Begins the checkpoint.
        /// </summary>
        /// <returns></returns>
        int BeginCheckpoint();

        /// <summary>
        /// Rollbacks the checkpoint.
        /// </summary>
        /// <returns></returns>
        int RollbackCheckpoint();

        /// <summary>
        /// Clears all checkpoints.
        /// </summary>
        void ClearCheckpoints();

        /// <summary>
        /// Rejects the changes.
        /// </summary>
        void RejectChanges();

        /// <summary>
        /// Reconnect entities that have been disconnected from database and need to be reconnected.
        /// </summary>
        void Reconnect();

        void RemoveEntities(IEnumerable entities);
    }
}
