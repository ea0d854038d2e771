/*
 * Implements the IHelloWorld contract by returning the caller's string behind a fixed prefix.
 */
using System;
using Obvetra.Contract;//引入服务约定类

namespace Obvetra.Service
{
    //实现服务约定的接口
    public class HelloWorldService : Obvetra.Contract.IHelloWorld//继承服务接口
    {
        //实现服务接口里的方法
        public string Getstring(string InStr)
        {
            // A null InStr concatenates as empty, leaving just the prefix.
            return "You Input String is:" + InStr;
        }

    }
}
