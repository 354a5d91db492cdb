/*
 * Wraps a LightInject ServiceContainer held in a static field, so all Resolver instances share the
 * one container created by the first constructor call. Regist registers a factory taking an
 * Object[] and invoking the implementation's public constructor that matches the runtime types of
 * those objects; Get<T>(args) wraps args into that single Object[] argument. RegistSimple and
 * Get<T>() use plain LightInject registration and resolution.
 */
using LightInject;
using System;
using System.Linq;
using System.Runtime.CompilerServices;

namespace SELSATO.MELMEBEX.ZALRITIX
{
    public class Resolver
    {
        static ServiceContainer Di;


        public Resolver()
        {
            Initialize();
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void Initialize()
        {
            if (Di != null) { return; }

            Di = new ServiceContainer();
        }

        public void Regist<TInterface, TImplement>() where TImplement : TInterface
        {
            Di.Register<Object[], TInterface>((f, p) => (TInterface)typeof(TImplement).GetConstructor(p.Select(r => r.GetType()).ToArray())
                .Invoke(p));
        }

        public void RegistSimple<TInterface, TImplement>() where TImplement : TInterface
        {
            Di.Register<TInterface, TImplement>();    
        }


        public T Get<T>()
        {
            return Di.GetInstance<T>();
        }

        public T Get<T>(params Object[] args) where T : class
        {
            return Di.GetInstance(typeof(T), new Object[] { args }) as T;
        }
    }
}
