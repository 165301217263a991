global using global::System;
global using global::System.Data;
