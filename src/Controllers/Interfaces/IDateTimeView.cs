/*
 * Date-time view contract, placed among the controller interfaces, that returns the entered value.
 */
using System;
using Raso01SknoService.Views.Interfaces;

namespace Raso01SknoService.Controllers.Interfaces
{
    public interface IDateTimeView:IView
    {
       DateTime DateTime { get; }
    }
}
